/*
 * Shows and drives an RGB output in the diagnostics view, built on the RGB function control. Idle
 * and running responses both set the control's Color from the reported red, green and blue values.
 * An ErrorResponse shows error text and redraws, while any other message clears the error.
 * OnUpdateToParent sends the current Color's R, G and B to the gateway as a set-colour request for
 * this tile's address. Clone builds a control with the same address and provider and copies the
 * initialized and error flags.
 */
using System.Drawing;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.Extensions;
using System.Threading.Tasks;
using System;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    public class TTRgbDiagDevice : TTRgbFunction, IDiagDeviceComponent<RgbRunningResponse>, IDiagErrorComponent, IDiagDeviceComponent<RgbIdleResponse>
    {
        /// <summary>
        /// The provider is called on each send, so every request uses whatever gateway it returns
        /// at that moment.
        /// </summary>
        private Func<Cyladex.Doip.Connection.IApiGateway> _connectionProvider;
        public TTRgbDiagDevice() : base()
        {
        }

        public TTRgbDiagDevice(string name, byte cen, int fnc, short ld, Func<Cyladex.Doip.Connection.IApiGateway> connectionProvider)
            : base(name, cen, (byte)fnc, ld, null)
        {
            _connectionProvider = connectionProvider;
        }

        private void OnErrorResponse(Errors error)
        {
            mIsInError = true;
            mErrorMessage = "ERROR: " + be.cyladex.nbtbase.classes.InterfaceStatus.GetErrorString((byte)error, false);
            Refresh();
        }

        private void OnResetErrorResponse()
        {
            mIsInError = false;
            mErrorMessage = string.Empty;
            Refresh();
        }

        /// <summary>
        /// A relay-style update: the control is marked initialized and is on only when State is On.
        /// </summary>
        public void ApplyUpdate(RelayResponse newModel)
        {
            IsInitialized = true;
            IsOnState = newModel.State == State.On;
        }

        public void ApplyError(Google.Protobuf.IMessage error)
        {
            // Only an ErrorResponse marks the output as failed; any other message clears the
            // error.
            if (error is ErrorResponse errorResponse)
                OnErrorResponse(errorResponse.SingleError.ToErrors());
            else
                OnResetErrorResponse();
        }

        protected override async Task OnUpdateToParent()
        {
            // Sends whichever colour the control currently holds, whether it was set by a response
            // or by the user.
            await _connectionProvider().Rgb.SetColorAsync(new DeviceAddress
            {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr
            }, Color.R, Color.G, Color.B);
        }

        public override object Clone()
        {
            return new TTRgbDiagDevice(this.Name, Address.CentralUnit, Address.mFnc, Address.mNr, _connectionProvider)
            {
                IsInitialized = IsInitialized,
                mIsInError = mIsInError
            };
        }

        public void ApplyUpdate(RgbIdleResponse newModel)
        {
            // Each channel is cast to byte, which in the default unchecked context keeps only the
            // low 8 bits; for example, 300 becomes 44.
            this.Color = Color.FromArgb((byte)newModel.Color.Red, (byte)newModel.Color.Green, (byte)newModel.Color.Blue);
        }

        public void ApplyUpdate(RgbRunningResponse newModel)
        {
            // Running responses map to the colour exactly as idle responses do, so the on/off
            // state is left untouched.
            this.Color = Color.FromArgb((byte)newModel.Color.Red, (byte)newModel.Color.Green, (byte)newModel.Color.Blue);
        }
    }
}
