/*
 * Extension that checks whether an exception is an HttpException whose ErrorCode equals 401; every
 * other exception type gives false.
 */
using System;
using System.Web;

namespace be.cyladex.nbtbase.Classes.Exceptions
{
    public static class ExceptionEx
    {
        public static bool IsBadCredentialsExcecption(this Exception exception)
        {
            // The cast makes the call pick the private HttpException overload, so this method does
            // not call itself again.
            if (exception is HttpException)
                return IsBadCredentialsExcecption((HttpException)exception);
            return false;
        }

        static private bool IsBadCredentialsExcecption(this HttpException exception) => exception.ErrorCode == 401;
    }
}
