/*
 * Shows and drives a timed function as an on/off tile in the diagnostics view. A
 * TimedFunctionResponse marks the tile initialized and turns it on only while the reported state
 * is Running. An ErrorResponse shows error text and redraws, while any other message clears the
 * error. OnUpdateToParent sends a toggle to the gateway for this tile's central unit, function and
 * load. Clone builds a tile with the same address and provider and carries over the initialized
 * and error flags.
 */
using System;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    public class TTTimedFunctionDiagDevice : TTOnOffDevice, IDiagDeviceComponent<TimedFunctionResponse>, IDiagErrorComponent
    {
        /// <summary>
        /// The provider is called on each send, so each toggle uses the gateway current at that
        /// moment.
        /// </summary>
        private Func<Cyladex.Doip.Connection.IApiGateway> _connectionProvider;

        public TTTimedFunctionDiagDevice(string name, byte cen, int fnc, short ld, Func<Cyladex.Doip.Connection.IApiGateway> connectionProvider)
            : base(name, cen, fnc, ld, null)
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

        public void ApplyUpdate(TimedFunctionResponse newModel)
        {
            IsInitialized = true;
            // Any state other than Running shows as off.
            IsOnState = newModel.State == TimedFunctionResponse.Types.TimedFunctionState.Running;
        }

        public void ApplyError(Google.Protobuf.IMessage error)
        {
            // Only an ErrorResponse marks the function as failed; a message of any other type
            // clears the error.
            if (error is ErrorResponse errorResponse)
                OnErrorResponse(errorResponse.SingleError.ToErrors());
            else
                OnResetErrorResponse();
        }

        protected override async Task OnUpdateToParent()
        {
            // Only a toggle is sent; the shown state changes when the next TimedFunctionResponse
            // arrives.
            await _connectionProvider().TimedFunction.ToggleAsync(new DeviceAddress
            {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr
            });
        }

        public override object Clone()
        {
            // Only IsInitialized and mIsInError are copied; the on state and error text start from
            // the constructor defaults.
            return new TTTimedFunctionDiagDevice(this.Name, Address.CentralUnit, Address.mFnc, Address.mNr, _connectionProvider)
            {
                IsInitialized = IsInitialized,
                mIsInError = mIsInError
            };
        }
    }
}
