/*
 * Displays a timed local mood's on/off state in diagnostics and toggles it on demand. ApplyUpdate
 * sets the initialized flag and the on state from each status reply. ApplyError turns an
 * ErrorResponse into an error message and any other message into a cleared error, redrawing in
 * both cases. OnUpdateToParent sends a toggle for this address to the gateway's TimedLocalMood
 * endpoint.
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
    public class TTTimedLocalMoodDiagDevice : be.cyladex.nbtbase.diagnostics.Views.TTOnOffDevice, IDiagDeviceComponent<TimedLocalMoodResponse>, IDiagErrorComponent
    {
        /// <summary>
        /// Evaluated each time a toggle is sent rather than stored as a gateway.
        /// </summary>
        private Func<IApiGateway> _connectionProvider;

        public TTTimedLocalMoodDiagDevice(string name, byte cen, int fnc, short ld, Func<IApiGateway> connectionProvider) :
            base(name, cen, fnc, ld)
        {
            _connectionProvider = connectionProvider;
        }

        private void OnErrorResponse(Errors error)
        {
            mIsInError = true;
            // The message text comes from the error enum cast to a byte.
            mErrorMessage = $"ERROR: {InterfaceStatus.GetErrorString((byte)error)}";
            Refresh();
        }

        private void OnResetErrorResponse()
        {
            mIsInError = false;
            mErrorMessage = string.Empty;
            Refresh();
        }

        public void ApplyUpdate(TimedLocalMoodResponse newModel)
        {
            IsInitialized = true;
            IsOnState = newModel.State == State.On;
        }

        public void ApplyError(IMessage error)
        {
            switch (error)
            {
                // Only the SingleError field of the response is read here.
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
            await _connectionProvider().TimedLocalMood.ToggleAsync(new DeviceAddress
            {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr
            });
        }

        public override object Clone()
        {
            // The clone copies the initialized and error flags only, not the on/off state or the
            // message text.
            var clone = new TTTimedLocalMoodDiagDevice(Name, Address.CentralUnit, Address.mFnc, Address.mNr, _connectionProvider);
            clone.IsInitialized = IsInitialized;
            clone.mIsInError = mIsInError;

            return clone;
        }
    }
}
