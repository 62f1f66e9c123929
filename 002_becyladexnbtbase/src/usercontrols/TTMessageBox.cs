/*
 * Each overload forwards its arguments unchanged to the matching MessageBox.Show overload and
 * inserts Application.ProductName as the caption. The owner overloads show the dialog over the
 * given window.
 */
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// The program's message box: MessageBox with the program's name as caption.
    /// </summary>
    public static class TTMessageBox
    {
        /// <summary>
        /// Read on every call rather than stored, so each box shows whatever ProductName returns at
        /// that moment.
        /// </summary>
        private static string Caption => Application.ProductName;

        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text, Caption);
        }

        public static DialogResult Show(string text, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, Caption, buttons);
        }

        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, Caption, buttons, icon);
        }

        /// <summary>
        /// The return value is the button the user clicked, as reported by MessageBox.Show.
        /// </summary>
        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, Caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// This is the only overload that takes an explicit caption. It passes that caption through
        /// instead of the product name.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// The caption is inserted between the text and the buttons to match MessageBox.Show's
        /// owner signature.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, Caption, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, Caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, Caption, buttons, icon, defaultButton);
        }
    }
}
