/*
 * Defines the abstract base for a diagnostics device drawn on an item panel, marked obsolete in
 * favour of TTDiagDevice. Draw creates a fresh panel, error panel and error label, then lets the
 * subclass lay itself out in DrawDevice. SetState feeds in status bytes, and SetGeneralError shows
 * or hides the error overlay from one of them. Dispose releases the three shared controls before
 * the subclass cleanup, and clicks are forwarded with the device address through Click.
 */
using System;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.diagnostics.Views
{
    [Obsolete("Replaced by TTDiagDevice")]
    internal abstract class TTDiagnosticsDevice // base-class of all diagnostics devices.
    {        
        #region Members and proporties

        #region internal members
        internal string mTekst;
        internal TTAdres mAdres;
        internal int mLvl;
        internal Panel mPanel;
        internal ErrorPanel mErrorPanel;
        internal Label mErrorLabel;
        /// <summary>
        /// Set by SetGeneralError; true while the error byte reports a fault.
        /// </summary>
        internal bool mError = false;        
            #endregion

        #region protected members
        /// <summary>
        /// Width and height from the constructor, kept for subclasses to size their panel.
        /// </summary>
        protected int mBreedte, mHoogte;
            #endregion

        #region events
        internal event ClickHandler Click;          
            #endregion
        #endregion

        #region Constructor
        internal TTDiagnosticsDevice(int width, int height)
        {
            mBreedte = width;
            mHoogte = height;
        }

        /// <summary>
        /// sets a new Panel to this device and calls the Draw method. The object will be filled with its properties
        /// Remarks : Each device must have this method
        /// </summary>
        /// <param name="pnlItems"></param>
        internal void Draw(ItemPanel pnlItems)
        {
            // The controls are recreated on every Draw, so SetGeneralError and Device_Click depend
            // on Draw having run.
            mPanel = new Panel();
            mErrorPanel = new ErrorPanel(this);
            mErrorLabel = new Label();            
            DrawDevice(pnlItems);
        }

        /// <summary>
        /// Disposes everything inside an existing Device.
        /// </summary>
        internal void Dispose()
        {
            // The shared controls are disposed first, so they are already gone when DisposeDevice
            // runs.
            DisposeControl(mPanel);
            DisposeControl(mErrorPanel);
            DisposeControl(mErrorLabel);                        
            DisposeDevice();
        }

        internal void DisposeControl (Control c)
        {
            if (c != null)
            {
                c.Dispose();
                c = null;
            }
        }
        #endregion

        #region Methods
        
        /// <summary>
        /// Returns the value of the device setting for the database
        /// </summary>
        /// <returns></returns>
        internal virtual byte GetSetting()
        {
            // Default database setting returned unless a subclass overrides it.
            return 103;
        }

        internal void Device_Click()
        {
            // Repaints the error panel, then passes this device's address to the Click
            // subscribers; HasClickHandler lets callers check for a subscriber first.
            mErrorPanel.Refresh();
            Click(mAdres);            
        }
        internal bool HasClickHandler()
        {
            if (Click == null)
                return false;
            else
                return true;
        }
        internal virtual void OnClick(object sender, MouseEventArgs e)
        {
        }
        #endregion

        #region Abstract Methods
        internal abstract void DrawDevice(ItemPanel pnlItems);
        
        internal abstract void DisposeDevice();
        
        internal abstract void SetState(byte err, byte[] data);
        
            #endregion

        #region Protected Methods
        protected void SetGeneralError(byte errorLengte, byte[] data)
        {
            try
            {
                // The error byte sits errorLengte bytes from the end, so with 6 bytes and
                // errorLengte 2 it is data[4]. Zero and 128 both count as no error.
                byte errorByte = data[data.Length - errorLengte];
                if (errorByte > 0 && errorByte != 128)
                {
                    mError = true;
                    mErrorLabel.Text = "ERROR: " + InterfaceStatus.GetErrorString(errorByte , false);
                    // The label is anchored to the panel's bottom-right corner from its preferred
                    // size, with 3 pixels to spare.
                    int x = mPanel.Width - (mErrorLabel.PreferredWidth + 3);
                    int y = mPanel.Height - (mErrorLabel.PreferredHeight);
                    mErrorLabel.Location = new System.Drawing.Point(x, y);
                    mErrorPanel.Visible = true;
                }
                else // no error
                {
                    mError = false;
                    mErrorLabel.Text = "";
                    int x = mPanel.Width - (mErrorLabel.PreferredWidth +3);
                    int y = mPanel.Height - (mErrorLabel.PreferredHeight);
                    mErrorLabel.Location = new System.Drawing.Point(x, y);
                    mErrorPanel.Visible = false;
                    mErrorPanel.BringToFront();
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an index outside data or controls not yet created by Draw,
                // is written to the trace.
                System.Diagnostics.Trace.TraceError("SetGeneralError failed: " + ex);
            }
        }   // SetGeneralError
        #endregion        
    }   // TTDiagnosticsDevice
}
