/*
 * Shows a calculation's latest result in a diagnostics row, always at function 23 with the given
 * central unit and load. ApplyUpdate stores the result as text, and ApplyError sets or clears an
 * error message. Both repaint, and OnPaint draws the result in the error-text spot only while no
 * error is set.
 */
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.Extensions;
using Google.Protobuf;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    /// <summary>
    /// Calculation row (function 23): shows the last result. A calculation takes no command, so
    /// there is no feedback zone to click.
    /// </summary>
    public class TTCalculationDiagDev : TTDiagDevice, IDiagDeviceComponent<CalculationResponse>, IDiagErrorComponent
    {
        private const byte CALCULATION_FNC = 23;
        private string _result;

        public TTCalculationDiagDev(string name, byte cen, short ld)
            : base(name, new TTAdres(cen, CALCULATION_FNC, ld), 350, 30, null)
        {
            // The name and text margins are set to 2 to go with the zero-width feedback zone.
            mFeedbackZoneWidth = 0;
            mNameLeftMargin = 2;
            mErrorMessageLeftMargin = 2;
        }

        public void ApplyUpdate(CalculationResponse newModel)
        {
            IsInitialized = true;
            // "0.###" keeps at most three decimals and drops trailing zeros: 12.3456 gives
            // "12.346" and 5.0 gives "5".
            _result = newModel.Result.ToString("0.###");
            Refresh();
        }

        public void ApplyError(IMessage error)
        {
            // Any message other than an ErrorResponse clears a shown error.
            if (error is ErrorResponse response)
            {
                mIsInError = true;
                mErrorMessage = $"ERROR: {InterfaceStatus.GetErrorString((byte)response.SingleError.ToErrors())}";
            }
            else
            {
                mIsInError = false;
                mErrorMessage = string.Empty;
            }
            Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // _result is null until the first update, so nothing is drawn before one arrives.
            if (!mIsInError && _result != null)
                e.Graphics.DrawString(_result, NORMAL_FONT, Brushes.DimGray, new Point(mErrorMessageLeftMargin, mErrorMessageTopMargin));
        }

        public override object Clone()
        {
            // Only the address and the initialized and error flags are copied. The clone has no
            // result or error text until its own updates arrive.
            return new TTCalculationDiagDev(Name, Address.CentralUnit, Address.mNr) { IsInitialized = IsInitialized, mIsInError = mIsInError };
        }
    }
}
