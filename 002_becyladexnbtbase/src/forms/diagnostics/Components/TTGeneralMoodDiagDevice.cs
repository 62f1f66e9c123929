/*
 * Shows a general mood as an on/off tile and switches it on when the tile sends its update.
 * ApplyUpdate shows the tile as on only for State.On and marks it initialized. ApplyError sets or
 * clears the error message and repaints.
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
    public class TTGeneralMoodDiagDevice : TTOnOffDevice, IDiagDeviceComponent<GeneralMoodResponse>
    {
        private Func<IApiGateway> _connectionProvider;

        public TTGeneralMoodDiagDevice(string name, byte cen, int fnc, short ld, Func<IApiGateway> connectionProvider)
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
        
        public void ApplyUpdate(GeneralMoodResponse newModel)
        {
            IsInitialized = true;
            IsOnState = (newModel.State == State.On);
        }
        
        public void ApplyError(IMessage error)
        {
            // Any message that is not an ErrorResponse clears the error. That includes null, for
            // which the is test is false.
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
            // This always sends an on command rather than a toggle. The tile's shown state does
            // not change here; it follows the next ApplyUpdate.
            await _connectionProvider().GeneralMood.OnAsync(new DeviceAddress()
            {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr
            });
        }

        /// <summary>
        /// Builds a new tile with the same address and connection provider. Only IsInitialized and
        /// mIsInError are carried over.
        /// </summary>
        public override object Clone()
        {
            return new TTGeneralMoodDiagDevice(Name, Address.CentralUnit, Address.mFnc, Address.mNr, _connectionProvider)
            {
                IsInitialized = this.IsInitialized,
                mIsInError = this.mIsInError
            };
        }
    }
}
