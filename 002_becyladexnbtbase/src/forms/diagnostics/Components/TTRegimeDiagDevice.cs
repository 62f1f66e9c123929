/*
 * Shows a regime as an on/off tile and toggles it on the server when the tile sends its update.
 * ApplyUpdate marks the tile initialized and sets its on state. ApplyError either shows an error
 * message built from a single error code or clears the error. Both error paths repaint the tile.
 */
using System;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.Extensions;
using Google.Protobuf;
using Cyladex.Doip.Connection;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    public class TTRegimeDiagDevice : TTOnOffDevice, IDiagDeviceComponent<RegimeResponse>
    {
        private Func<IApiGateway> _connectionProvider;

        public TTRegimeDiagDevice(string name, byte cen, int fnc, short ld, Func<IApiGateway> connectionProvider)
            : base(name, cen, fnc, ld, null)
        {
            _connectionProvider = connectionProvider;
        }

        /// <summary>
        /// Builds the error text from the numeric code, cast to a byte for
        /// InterfaceStatus.GetErrorString, then repaints.
        /// </summary>
        private void OnErrorResponse(Errors error)
        {
            mIsInError = true;
            mErrorMessage = "ERROR: " + be.cyladex.nbtbase.classes.InterfaceStatus
                                .GetErrorString((byte)error);
            Refresh();
        }

        private void OnResetErrorResponse()
        {
            mIsInError = false;
            mErrorMessage = string.Empty;

            Refresh();
        }

        /// <summary>
        /// Only RegimeState.Activated shows as on. Every other state shows as off.
        /// </summary>
        public void ApplyUpdate(RegimeResponse newModel)
        {
            IsInitialized = true;
            IsOnState = (newModel.State == RegimeResponse.Types.RegimeState.Activated);
        }

        public void ApplyError(IMessage error)
        {
            // Any message that is not an ErrorResponse clears the error. That includes null, since
            // the is test fails on null.
            if (error is ErrorResponse errorResponse)
            {
                OnErrorResponse(errorResponse.SingleError.ToErrors());
            }
            else
            {
                OnResetErrorResponse();
            }
        }

        protected override async System.Threading.Tasks.Task OnUpdateToParent()
        {
            // Sends a toggle, so the result depends on the server's current state. The tile's on
            // state is not changed here; it follows the next ApplyUpdate.
            await _connectionProvider().Regime.ToggleAsync(new DeviceAddress()
            {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr
            });
        }

        public override object Clone()
        {
            // Builds a new tile with the same address and connection provider. Only IsInitialized
            // and mIsInError are copied over.
            return new TTRegimeDiagDevice(Name, Address.CentralUnit, Address.mFnc, Address.mNr, _connectionProvider)
            {
                IsInitialized = this.IsInitialized,
                mIsInError = this.mIsInError
            };
        }
    }
}
