/*
 * Shows a flag's on/off state in the diagnostics view and sends toggle commands for it. Status
 * replies arrive through ApplyUpdate, and error replies through ApplyError, which sets or clears
 * the error flag and message and then redraws. A user toggle goes out through OnUpdateToParent to
 * the gateway's Flag endpoint, addressed with the stored address.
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
    public class TTFlagDiagDevice : be.cyladex.nbtbase.diagnostics.Views.TTOnOffDevice, IDiagDeviceComponent<FlagResponse>, IDiagErrorComponent
    {
        /// <summary>
        /// Invoked at each toggle rather than cached, so the command goes to whatever gateway the
        /// provider returns at that moment.
        /// </summary>
        private Func<IApiGateway> _connectionProvider;

        public TTFlagDiagDevice(string name, byte cen, int fnc, short ld, Func<IApiGateway> connectionProvider) :
            base(name, cen, fnc, ld)
        {
            _connectionProvider = connectionProvider;
        }

        private void OnErrorResponse(Errors error)
        {
            mIsInError = true;
            // The enum is cast to a byte to look up its text, giving a message of "ERROR: "
            // followed by that text.
            mErrorMessage = $"ERROR: {InterfaceStatus.GetErrorString((byte)error)}";
            Refresh();
        }

        private void OnResetErrorResponse()
        {
            mIsInError = false;
            mErrorMessage = string.Empty;
            Refresh();
        }

        public void ApplyUpdate(FlagResponse newModel)
        {
            IsInitialized = true;
            IsOnState = newModel.State == State.On;
        }

        public void ApplyError(IMessage error)
        {
            // Any ErrorResponse is read only through its SingleError field, and any other message
            // type is treated as success and clears the error.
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
            await _connectionProvider().Flag.ToggleAsync(new DeviceAddress
            {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr
            });
        }

        public override object Clone()
        {
            // Only the initialized and error flags are copied to the new instance; the on/off
            // state and the message text are not.
            var clone = new TTFlagDiagDevice(Name, Address.CentralUnit, Address.mFnc, Address.mNr, _connectionProvider);
            clone.IsInitialized = IsInitialized;
            clone.mIsInError = mIsInError;

            return clone;
        }
    }
}
