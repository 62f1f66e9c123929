/*
 * Mirrors an if-then-else component's on/off state on the diagnostics screen and lets the user
 * toggle it. ApplyUpdate marks the device initialized and takes the state from the response.
 * ApplyError switches between error and normal display and redraws. OnUpdateToParent sends a
 * toggle to the gateway's IfThenElse endpoint, built from the central unit, component type and
 * load in Address.
 */
using System;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using Google.Protobuf;
using Cyladex.Doip.Connection;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    public class TTIfThenElseDiagDevice : be.cyladex.nbtbase.diagnostics.Views.TTOnOffDevice, IDiagDeviceComponent<IfThenElseResponse>, IDiagErrorComponent
    {
        /// <summary>
        /// Resolved anew on every toggle, so the device holds no gateway instance of its own.
        /// </summary>
        private Func<IApiGateway> _connectionProvider;

        public TTIfThenElseDiagDevice(string name, byte cen, int fnc, short ld, Func<IApiGateway> connectionProvider) :
            base(name, cen, fnc, ld)
        {
            _connectionProvider = connectionProvider;
        }

        private void OnErrorResponse(Errors error)
        {
            mIsInError = true;
            // The error enum is cast to a byte for the text lookup.
            mErrorMessage = $"ERROR: {InterfaceStatus.GetErrorString((byte)error)}";
            Refresh();
        }

        private void OnResetErrorResponse()
        {
            mIsInError = false;
            mErrorMessage = string.Empty;
            Refresh();
        }

        public void ApplyUpdate(IfThenElseResponse newModel)
        {
            IsInitialized = true;
            // Any state other than On shows as off.
            IsOnState = newModel.State == State.On;
        }

        public void ApplyError(IMessage error)
        {
            // An ErrorResponse sets the error display from its SingleError value, and any other
            // message clears it.
            switch (error)
            {
                case ErrorResponse response:
                    OnErrorResponse(response.SingleError.ToErrors());
                    break;
                default:
                    OnResetErrorResponse();
                    break;
            }
        }

        protected override async Task OnUpdateToParent()
        {
            await _connectionProvider().IfThenElse.ToggleAsync(new DeviceAddress
            {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr
            });
        }

        public override object Clone()
        {
            // The copy keeps the initialized and error flags but not the on/off state or the
            // message.
            var clone = new TTIfThenElseDiagDevice(Name, Address.CentralUnit, Address.mFnc, Address.mNr,
                _connectionProvider);
            clone.IsInitialized = IsInitialized;
            clone.mIsInError = mIsInError;

            return clone;
        }
    }
}
