/*
 * Shows and drives a fan-exhaust output as an on/off tile in the diagnostics view. A
 * FanExhaustResponse marks the tile initialized and turns it on when the reported State is On. An
 * ErrorResponse shows an error text and redraws, while any other message clears the error.
 * OnUpdateToParent asks the gateway to toggle the fan, using the tile's central unit, function and
 * load as the address. Clone builds a tile with the same address and provider and carries over the
 * initialized and error flags.
 */
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.Extensions;
using System.Threading.Tasks;
using System;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    public class TTFanExhaustDevice : TTOnOffDevice, IDiagDeviceComponent<FanExhaustResponse>, IDiagErrorComponent
    {
        /// <summary>
        /// The provider is called on each send, so every toggle uses whatever gateway it returns at
        /// that moment.
        /// </summary>
        private Func<Cyladex.Doip.Connection.IApiGateway> _connectionProvider;

        public TTFanExhaustDevice(string name, byte cen, int fnc, short ld, Func<Cyladex.Doip.Connection.IApiGateway> connectionProvider)
            : base(name, cen, fnc, ld, null)
        {
            _connectionProvider = connectionProvider;
        }

        private void OnErrorResponse(Errors error)
        {
            mIsInError = true;
            // The error enum is cast back to its byte code so that the shared lookup can turn it
            // into text.
            mErrorMessage = "ERROR: " + be.cyladex.nbtbase.classes.InterfaceStatus.GetErrorString((byte)error, false);
            Refresh();
        }

        private void OnResetErrorResponse()
        {
            mIsInError = false;
            mErrorMessage = string.Empty;
            Refresh();
        }

        public void ApplyUpdate(FanExhaustResponse newModel)
        {
            IsInitialized = true;
            IsOnState = newModel.State == State.On;
        }

        public void ApplyError(Google.Protobuf.IMessage error)
        {
            // Only an ErrorResponse marks the tile as failed; a message of any other type clears a
            // shown error.
            if (error is ErrorResponse errorResponse)
                OnErrorResponse(errorResponse.SingleError.ToErrors());
            else
                OnResetErrorResponse();
        }

        protected override async Task OnUpdateToParent()
        {
            await _connectionProvider().FanExhaust.ToggleAsync(new DeviceAddress {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr
            });
        }

        public override object Clone()
        {
            // Only IsInitialized and mIsInError are copied across; the on state and error text
            // start from the constructor defaults.
            return new TTFanExhaustDevice(this.Name, Address.CentralUnit, Address.mFnc, Address.mNr, _connectionProvider)
            {
                IsInitialized = IsInitialized,
                mIsInError = mIsInError
            };
        }
    }
}
