using System;
using System.Net.Mail;
using System.Windows.Forms;
using be.cyladex.nbtbase.usercontrols;

namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// Checks the e-mail addresses typed for users and for the mail recipients of the project.
    /// With showMessage set, a refused address is named to the user in a message box.
    /// </summary>
    public static class EmailHelper
    {
        public static bool CheckEmailAddress(string address, bool showMessage)
        {
            bool valid = IsValidAddress(address);
            if (!valid && showMessage)
            {
                TTMessageBox.Show("Invalid e-mail address: " + address, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return valid;
        }

        /// <summary>
        /// A list separated by ';': spaces are ignored and empty parts skipped, so an empty text
        /// passes. The first refused address stops the check.
        /// </summary>
        public static bool CheckEmailAddresses(string addresses, bool showMessage)
        {
            foreach (string address in (addresses ?? "").Replace(" ", "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!CheckEmailAddress(address, showMessage))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool IsValidAddress(string address)
        {
            if (string.IsNullOrWhiteSpace(address))
            {
                return false;
            }
            try
            {
                // MailAddress also accepts "Name <a@b>"; only a bare address is taken.
                return new MailAddress(address).Address == address.Trim();
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
