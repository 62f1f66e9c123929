/*
 * Exception whose Message adds a line naming the missing user, or user and group, after the
 * default base message, since no message is passed to the base constructor.
 */
using System;

namespace be.cyladex.nbtfile.exceptions
{
    public class UserDoesNotExistsException : Exception
    {
        private string mText;

        public UserDoesNotExistsException(string user)
        {
            mText = "The user: " + user + " does not exist";
        }

        public UserDoesNotExistsException(string user, string group)
        {
            mText = "The user: " + user + " or the group " + group + " does not exist";
        }

        public override string Message
        {
            get { return base.Message + Environment.NewLine + mText; }
        }
    }
}
