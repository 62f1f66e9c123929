/*
 * Tracks a process component's on/off state for the diagnostics view and toggles it on request.
 * Status replies set the state through ApplyUpdate. Error replies go through ApplyError, which can
 * read either a single error or a set of errors and then sets or clears the error display. Toggles
 * call the gateway's Process endpoint with the device address.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using Google.Protobuf;
using Cyladex.Doip.Connection;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    public class TTProcessDiagDevice : be.cyladex.nbtbase.diagnostics.Views.TTOnOffDevice, IDiagDeviceComponent<ProcessResponse>, IDiagErrorComponent
    {
        /// <summary>
        /// Called on each toggle, so the gateway is looked up when the command is sent.
        /// </summary>
        private Func<IApiGateway> _connectionProvider;

        public TTProcessDiagDevice(string name, byte cen, int fnc, short ld, Func<IApiGateway> connectionProvider) :
            base(name, cen, fnc, ld)
        {
            _connectionProvider = connectionProvider;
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

        public void ApplyUpdate(ProcessResponse newModel)
        {
            IsInitialized = true;
            IsOnState = newModel.State == State.On;
        }

        public void ApplyError(IMessage error)
        {
            switch (error)
            {
                // A response whose oneof holds a single error is converted directly.
                case ErrorResponse response when response.ErrorCase == ErrorResponse.ErrorOneofCase.SingleError:
                    OnErrorResponse(response.SingleError.ToErrors());
                    break;
                // Otherwise the response is read as a map of errors and only the first value is
                // shown; First needs at least one entry and throws on an empty map.
                case ErrorResponse response:
                    OnErrorResponse(response.MultiErrors.Errors.Values.First().ToErrors());
                    break;
                // Anything that is not an ErrorResponse counts as success and clears the error
                // state.
                default:
                    OnResetErrorResponse();
                    break;
            }
        }

        protected override async Task OnUpdateToParent()
        {
            // Address supplies the central unit, component type and load for the toggle request.
            await _connectionProvider().Process.ToggleAsync(new DeviceAddress
            {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr
            });
        }

        public override object Clone()
        {
            // Only the initialized and error flags carry over to the clone.
            var clone = new TTProcessDiagDevice(Name, Address.CentralUnit, Address.mFnc, Address.mNr,
                _connectionProvider);
            clone.IsInitialized = IsInitialized;
            clone.mIsInError = mIsInError;

            return clone;
        }
    }
}
