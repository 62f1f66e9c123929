/*
 * A TextBox that shows a gray italic hint while it holds no real text, and the typed text in the
 * normal style otherwise. The real value lives in mText, apart from the displayed base.Text. Each
 * setter that changes the value, the hint, the mask flag or the fore color calls UpdateText, which
 * picks ShowInfoText or ShowRealText. Gaining focus shows the real text, and losing focus with an
 * empty value shows the hint. Typing raises TextChanged, which copies base.Text back into mText
 * unless mSetEvent marks the change as the control's own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    internal class InternalInfoTextBox : TextBox
    {
        private string mText = "";
        private string mInfoText = "";
        /// <summary>
        /// True only while ShowRealText or ShowInfoText write base.Text, so that TextChanged does
        /// not read the hint back in as real text.
        /// </summary>
        private bool mSetEvent;
        private char mPassWordCharacter;
        private bool mUsePasswordChar;
        private Font mInfoFont;
        private Font mNormalFont;
        private Color mNormalForeColor;
        private Color mInfoColor;

        internal bool UsePasswordChar
        {
            get { return mUsePasswordChar; }
            set
            {
                if (mUsePasswordChar != value)
                {
                    mUsePasswordChar = value;
                    UpdateText();
                }
            }
        }

        /// <summary>
        /// The getter returns the displayed text, which is the hint while that is shown, whereas
        /// TextValue returns the real value. The setter trims leading whitespace, so "  ab" is
        /// stored as "ab".
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (value == null)
                {
                    value = "";
                }

                value = value.TrimStart();

                if (!mText.Equals(value))
                {
                    mText = value;
                    UpdateText();
                }
            }
        }

        internal string InfoText
        {
            get { return mInfoText; }
            set
            {
                if (value == null)
                {
                    value = "";
                }

                value = value.TrimStart();

                if (!mInfoText.Equals(value))
                {
                    mInfoText = value;
                    UpdateText();
                }
            }
        }

        public override Color ForeColor
        {
            get => base.ForeColor;
            set
            {
                // Only the normal color is stored here, and ShowRealText applies it, so the hint
                // stays gray.
                if (!mNormalForeColor.Equals(value))
                {
                    mNormalForeColor = value;
                    UpdateText();
                }
            }
        }

        internal string TextValue
        {
            get { return mText; }
            set { Text = value; }
        }

        public InternalInfoTextBox()
        {
            // Briefly turning UseSystemPasswordChar on lets PasswordChar report the system mask
            // character, which is kept for later use when UsePasswordChar is set.
            DetermineSystemPasswordCharacter();

            mNormalFont = new Font(Font.FontFamily, Font.Size, FontStyle.Regular);
            mInfoFont = new Font(Font.FontFamily, Font.Size, FontStyle.Italic);
            mInfoColor = Color.Gray;

            // mNormalForeColor starts as an empty Color, so this assignment stores the inherited
            // color and runs UpdateText, which shows the hint. The Text = "" that follows changes
            // nothing, because mText is already empty.
            ForeColor = base.ForeColor;
            Text = "";

            GotFocus += InfoTextBox_GotFocus;
            LostFocus += InfoTextBox_LostFocus;
            TextChanged += InfoTextBox_TextChanged;
            PreviewKeyDown += InternalInfoTextBox_PreviewKeyDown;
        }

        private void DetermineSystemPasswordCharacter()
        {
            UseSystemPasswordChar = true;
            mPassWordCharacter = PasswordChar;
            UseSystemPasswordChar = false;
        }

        private void InternalInfoTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            bool isBackSpace = e.KeyCode == Keys.Back;

            // While the real value is empty, the shown hint is cleared before any key other than
            // Backspace is handled, so typed characters are not appended to the hint.
            if (mText.Equals("") && !isBackSpace)
            {
                base.Text = "";
            }
        }

        private void InfoTextBox_TextChanged(object sender, EventArgs e)
        {
            if (mSetEvent)
            {
                return;
            }

            // Whitespace-only input resets the value to empty, and UpdateText then shows the hint
            // even while the box has focus.
            if (base.Text.Trim().Equals(""))
            {
                Text = "";
                return;
            }
            
            // Passing through the Text setter trims leading whitespace and rewrites base.Text with
            // the trimmed value.
            Text = base.Text;
        }

        private void InfoTextBox_LostFocus(object sender, EventArgs e)
        {
            if (mText.Equals(""))
            {
                ShowInfoText();
            }
        }

        private void InfoTextBox_GotFocus(object sender, EventArgs e)
        {
            ShowRealText();
        }

        private void UpdateText()
        {
            if (mText.Equals(""))
            {
                ShowInfoText();
            }
            else
            {
                ShowRealText();
            }
        }

        private void ShowRealText()
        {
            if (UsePasswordChar)
            {
                PasswordChar = mPassWordCharacter;
            }
            else
            {
                // A zero char turns masking off.
                PasswordChar = new char();
            }

            base.ForeColor = mNormalForeColor;
            base.Font = mNormalFont;

            mSetEvent = true;
            base.Text = mText;
            mSetEvent = false;
        }

        private void ShowInfoText()
        {
            // The hint is always shown unmasked.
            PasswordChar = new char();
            base.Font = mInfoFont;
            base.ForeColor = mInfoColor;

            mSetEvent = true;
            base.Text = mInfoText;
            mSetEvent = false;
        }
    }
}
