/*
 * Presents a relay load as an on/off diagnostic device. RelayResponse updates mark it initialized
 * and set the on state. ApplyError either stores an error text built from the response's single
 * error or clears it, refreshing the view each time. OnUpdateToParent sends a toggle, never an
 * explicit on or off, through the gateway returned by the provider for this central unit, function
 * and load. Clone copies the address, provider, initialization flag and error flag.
 */
using System;
using System.Threading.Tasks;

using be.cyladex.g3.proto;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.Extensions;

using Google.Protobuf;

using Cyladex.Doip.Connection;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    public class TTRelayDiagDevice : TTOnOffDevice, IDiagDeviceComponent<RelayResponse>, IDiagErrorComponent
    {
        private Func<IApiGateway> _connectionProvider;

        public TTRelayDiagDevice(string name, byte cen, int fnc, short ld, Func<IApiGateway> connectionProvider)
            : base(name, cen, fnc, ld, null)
        {
            _connectionProvider = connectionProvider;
        }

        private void OnErrorResponse(Errors error)
        {
            mIsInError = true;
            mErrorMessage = "ERROR: " + classes.InterfaceStatus.GetErrorString((byte)error, false);

            //...refresh view
            this.Refresh();
        }

        private void OnResetErrorResponse()
        {
            mIsInError = false;
            mErrorMessage = string.Empty;

            //...refresh view
            this.Refresh();
        }

        public void ApplyUpdate(RelayResponse newModel)
        {
            IsInitialized = true;

            // Any state other than On is shown as off.
            IsOnState = newModel.State == State.On;
        }

        public void ApplyError(IMessage error)
        {
            // A message of any other type, or null, fails this pattern match and resets the error
            // state.
            if (error is ErrorResponse errorLocalMood)
            {
                OnErrorResponse(errorLocalMood.SingleError.ToErrors());
                return;
            }

            OnResetErrorResponse();
        }

        protected override async Task OnUpdateToParent()
        {
            // ConfigureAwait(false) lets the continuation run off the calling context, and nothing
            // in this method follows the await.
            await _connectionProvider().Relay.ToggleAsync(new DeviceAddress
            {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr,
            }).ConfigureAwait(false);
        }

        public override object Clone()
        {
            return new TTRelayDiagDevice(Name, Address.CentralUnit, Address.mFnc, Address.mNr, _connectionProvider)
            {
                IsInitialized = this.IsInitialized,
                mIsInError = this.mIsInError
            };
        }
    }
}
