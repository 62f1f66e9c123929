/*
 * Shows one charging point connector in the diagnostics view from the updates it is given. The
 * constructor builds a description from the brand, serial type and phases, and ApplyUpdate reuses
 * Describe so each status ends with it. ApplyError sets or clears the base row's error flag and
 * text. Every change calls Refresh, and OnPaint draws the status only while no error is set.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using Google.Protobuf;
using Cyladex.Doip.Connection;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    /// <summary>
    /// Charging point connector row: on while a car is charging; shows the state, the power now
    /// and the charging limit, with the brand, serial type and phases it was configured with. It
    /// takes no command here.
    /// </summary>
    public class TTCPDiagDevice : be.cyladex.nbtbase.diagnostics.Views.TTOnOffDevice, IDiagDeviceComponent<CPConnectorResponse>, IDiagErrorComponent
    {
        private Func<IApiGateway> _connectionProvider;
        private readonly string _brand;
        private readonly string _serialType;
        private readonly PowerPhase _powerPhase;
        private string _status;

        public TTCPDiagDevice(string name, byte cen, int fnc, short ld, string brand, string serialType, PowerPhase powerPhase, Func<IApiGateway> connectionProvider) :
            base(name, cen, fnc, ld)
        {
            _brand = brand;
            _serialType = serialType;
            _powerPhase = powerPhase;
            _connectionProvider = connectionProvider;
            // The row shows its configuration before any update arrives, and a clone starts the
            // same way.
            _status = Describe();
        }

        private string Describe()
        {
            // Only THREE_PHASE gives "3~"; every other phase value gives "1~". Brand B and type T
            // on three phases give "B T (3~)".
            return $"{_brand} {_serialType} ({(_powerPhase == PowerPhase.THREE_PHASE ? "3" : "1")}~)";
        }

        public void ApplyUpdate(CPConnectorResponse newModel)
        {
            IsInitialized = true;
            IsOnState = newModel.State == CPConnectorResponse.Types.CpState.Charging;
            // The "0.##" format keeps at most two decimals and drops trailing zeros: state
            // Charging, power 7.456 and limit 11 give "Charging 7.46 / 11 - B T (3~)".
            _status = $"{newModel.State} {newModel.RealTimeConsumption:0.##} / {newModel.ChargingPowerLimit} - {Describe()}";
            Refresh();
        }

        private void OnErrorResponse(Errors error)
        {
            mIsInError = true;
            mErrorMessage = $"ERROR: {InterfaceStatus.GetErrorString((byte)error)}";
            Refresh();
        }

        private void OnResetErrorResponse()
        {
            mIsInError = false;
            mErrorMessage = string.Empty;
            Refresh();
        }

        public void ApplyError(IMessage error)
        {
            // A null or any other message type resets the error.
            if (error is ErrorResponse response)
                OnErrorResponse(response.SingleError.ToErrors());
            else
                OnResetErrorResponse();
        }

        /// <summary>
        /// The last reported status is drawn where the error text goes, while there is no error.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!mIsInError && !string.IsNullOrEmpty(_status))
                e.Graphics.DrawString(_status, NORMAL_FONT, Brushes.DimGray, new Point(mErrorMessageLeftMargin, mErrorMessageTopMargin));
        }

        public override object Clone()
        {
            // Brand, serial type and phase are passed on so the clone rebuilds the same
            // description; the two flags are copied after.
            var clone = new TTCPDiagDevice(Name, Address.CentralUnit, Address.mFnc, Address.mNr, _brand, _serialType, _powerPhase, _connectionProvider);
            clone.IsInitialized = IsInitialized;
            clone.mIsInError = mIsInError;
            return clone;
        }
    }
}
