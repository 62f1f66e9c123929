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
    /// Ventilation controller row: on while active; shows the mode, the air quality and the name
    /// of the sensor that drives it, looked up through the function given at construction. A
    /// click sets the next mode.
    /// </summary>
    public class TTVentilationControllerDiagDevice : be.cyladex.nbtbase.diagnostics.Views.TTOnOffDevice, IDiagDeviceComponent<VentilationControllerResponse>, IDiagErrorComponent
    {
        private Func<IApiGateway> _connectionProvider;
        private Func<TTAdres, string> _sensorName;
        private VentilationControllerMode _mode;
        private string _status;

        public TTVentilationControllerDiagDevice(string name, byte cen, int fnc, short ld, Func<IApiGateway> connectionProvider, Func<TTAdres, string> sensorName) :
            base(name, cen, fnc, ld)
        {
            _connectionProvider = connectionProvider;
            _sensorName = sensorName;
        }

        public void ApplyUpdate(VentilationControllerResponse newModel)
        {
            IsInitialized = true;
            IsOnState = newModel.State == VentilationControllerResponse.Types.VentilationControllerState.Active;
            _mode = newModel.Mode;
            string sensor = string.Empty;
            if (newModel.ActiveSensorCase == VentilationControllerResponse.ActiveSensorOneofCase.ActiveSensorAddress && _sensorName != null)
            {
                DeviceAddress a = newModel.ActiveSensorAddress;
                try
                {
                    sensor = " - " + _sensorName(new TTAdres((byte)a.CentralUnitNumber, (byte)a.ComponentType, (short)a.Load));
                }
                catch (Exception)
                {
                    // A sensor that is not on the diagnostics pages has no name to show.
                }
            }
            _status = $"{newModel.Mode} {newModel.CurrentAirQuality:0.#} {newModel.AirQualityMetricUnit}{sensor}";
            Refresh();
        }

        protected override async Task OnUpdateToParent()
        {
            // Steps through the modes in their order and wraps after the last one.
            Array modes = Enum.GetValues(typeof(VentilationControllerMode));
            int next = (Array.IndexOf(modes, _mode) + 1) % modes.Length;
            await _connectionProvider().VentilationController.SetModeAsync(new DeviceAddress
            {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr
            }, (VentilationControllerMode)modes.GetValue(next));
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
            // Any message other than an ErrorResponse clears a shown error.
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
            var clone = new TTVentilationControllerDiagDevice(Name, Address.CentralUnit, Address.mFnc, Address.mNr, _connectionProvider, _sensorName);
            clone.IsInitialized = IsInitialized;
            clone.mIsInError = mIsInError;
            return clone;
        }
    }
}
