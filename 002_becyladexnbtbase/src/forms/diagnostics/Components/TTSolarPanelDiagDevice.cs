/*
 * Shows one solar panel inverter in the diagnostics view from the updates it is given. ApplyUpdate
 * sets the on state and status from the reported power, and ApplyError sets or clears the base
 * row's error flag and text. Each calls Refresh so OnPaint redraws, and the status is drawn only
 * while no error is set.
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
    /// Solar panel inverter row: on while the panels deliver power; shows the power now, the
    /// total and the power limit. It takes no command here.
    /// </summary>
    public class TTSolarPanelDiagDevice : be.cyladex.nbtbase.diagnostics.Views.TTOnOffDevice, IDiagDeviceComponent<SolarPanelResponse>, IDiagErrorComponent
    {
        private Func<IApiGateway> _connectionProvider;
        /// <summary>
        /// Null until the first update; OnPaint skips it then.
        /// </summary>
        private string _status;

        public TTSolarPanelDiagDevice(string name, byte cen, int fnc, short ld, Func<IApiGateway> connectionProvider) :
            base(name, cen, fnc, ld)
        {
            _connectionProvider = connectionProvider;
        }

        public void ApplyUpdate(SolarPanelResponse newModel)
        {
            IsInitialized = true;
            // The test is exact: any non-zero value, negative too, turns the row on, and only 0
            // turns it off.
            IsOnState = newModel.RealTimeConsumption != 0;
            // With "0.##", power 2.345, total 1234.5 and limit 5000 give "2.35 (1234.5), limit
            // 5000".
            _status = $"{newModel.RealTimeConsumption:0.##} ({newModel.TotalConsumption:0.##}), limit {newModel.PowerLimit}";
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
            // Null or any non-error message clears the error.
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
            // Only the address, provider and the two flags carry over; the status waits for the
            // clone's first update.
            var clone = new TTSolarPanelDiagDevice(Name, Address.CentralUnit, Address.mFnc, Address.mNr, _connectionProvider);
            clone.IsInitialized = IsInitialized;
            clone.mIsInError = mIsInError;
            return clone;
        }
    }
}
