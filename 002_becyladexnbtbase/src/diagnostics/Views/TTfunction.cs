/*
 * Function entry that builds its own child controls on a panel placed by ItemPanel: a flat 30 by
 * 30 button with an error panel over it, a read-only multiline text box holding the name, and a
 * bold red error label. Clicking the button or the entry disables the button and calls
 * Device_Click. SetState re-enables the button and colours it from the returned data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.diagnostics.Views
{
    class TTfunction : TTDiagnosticsDevice
    {
        Button mButton;
        TextBox mTextBox;

        internal TTfunction(string name, byte cen, int fnc, short ld, int dpi)
            : base(350, 30)
        {
            mTekst = name;
            mAdres = new TTAdres(cen, (byte)fnc, ld);
        }

        /// <summary>
        /// Creates a new button and text box on each call; pnl must be prepared with SetCount and
        /// Reset so that GetNextPoint places the entry.
        /// </summary>
        internal override void DrawDevice(ItemPanel pnl)
        {
            mButton = new Button();
            mTextBox = new TextBox();

            mButton.Click += new EventHandler(mButton_Click);

            Point p = pnl.GetNextPoint(mBreedte, mHoogte);
            mPanel.Bounds = new Rectangle(p, new Size(mBreedte, mHoogte));
            mPanel.BackColor = System.Drawing.SystemColors.Control;
            pnl.Controls.Add(mPanel);

            mErrorPanel.Bounds = new Rectangle(new Point(0, 0), new Size(30, 30));
            mErrorPanel.BackColor = Color.Transparent;

            mButton.FlatStyle = FlatStyle.Flat;
            mButton.Bounds = new Rectangle(new Point(0, 0), new Size(30, 30));
            mButton.TabStop = false;

            mTextBox.ReadOnly = true;
            mTextBox.BorderStyle = BorderStyle.None;
            mTextBox.Text = mTekst;
            // Starts 5 pixels right of the button; with a width of 350 it is 315 wide and ends at
            // the right edge.
            mTextBox.Bounds = new Rectangle(35, 0, mBreedte - 30 - 5, 30);
            mTextBox.TabStop = false;
            mTextBox.Multiline = true;
            mTextBox.WordWrap = true;

            mErrorLabel.Font = new System.Drawing.Font(mErrorLabel.Font.Name, 8.25F, FontStyle.Bold);
            mErrorLabel.ForeColor = Color.Red;
            mErrorLabel.Text = "";
            mErrorLabel.AutoSize = true;
            // Puts the label near the bottom-right corner, using its preferred size while its text
            // is still empty.
            Int32 x = mPanel.Width - (mErrorLabel.PreferredWidth + 10);
            Int32 y = mPanel.Height - (mErrorLabel.PreferredHeight + 3);
            mErrorLabel.Location = new Point(x, y);


            // Added first, the error panel is frontmost in the z-order and overlays the button
            // with its transparent background.
            mPanel.Controls.Add(mErrorPanel);
            mPanel.Controls.Add(mButton);
            mPanel.Controls.Add(mErrorLabel);
            mPanel.Controls.Add(mTextBox);

        }

        internal override void DisposeDevice()
        {
            DisposeControl(mButton);
            DisposeControl(mTextBox);
        }

        internal override void OnClick(object sender, MouseEventArgs e)
        {
            // Ignored for function code 0x3C and while the button is still disabled by an earlier
            // click.
            if (mAdres.mFnc == 0x3C) return;
            if (!mButton.Enabled) return;
            mButton_Click(sender, e);
        }

        void mButton_Click(object sender, EventArgs e)
        {
            // Stays disabled until SetState receives data, which blocks repeated clicks in the
            // meantime.
            mButton.Enabled = false;
            Device_Click();
        }

        internal override void SetState(byte errLengte, byte[] data)
        {
            // Any exception, for example from an empty data array at data[0], is caught and
            // ignored.
            try
            {
                // Null data means there is no state, so the button stays disabled.
                if (data == null)
                {
                    mButton.Enabled = false;
                    return;
                }

                mButton.Enabled = true;
                // A first data byte of 0 shows blue; any other value shows yellow.
                if (data[0] == 0)
                {
                    mButton.BackColor = Color.Blue;
                }
                else
                {
                    mButton.BackColor = Color.Yellow;
                }
                
                SetGeneralError(errLengte, data);
                mErrorPanel.Refresh();
            }
            catch (System.Exception)
            {
            }
        }
    }
}
