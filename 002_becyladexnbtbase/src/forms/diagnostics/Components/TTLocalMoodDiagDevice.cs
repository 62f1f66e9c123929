/*
 * Presents a local mood load as an on/off diagnostic device. LocalMoodResponse updates set the on
 * state, and ApplyError either records an error message or clears it, refreshing the view in both
 * cases. When the base class calls OnUpdateToParent, the device sends either a toggle or an on
 * command through the gateway returned by the provider. The command is addressed by central unit,
 * function and load number. Clone rebuilds the device with the same address, mode and provider,
 * and copies the initialization and error state.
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
    public class TTLocalMoodDiagDevice : TTOnOffDevice, IDiagDeviceComponent<LocalMoodResponse>, IDiagErrorComponent
    {
        private Func<IApiGateway> _connectionProvider;
        private bool _enableToggle;

        /// <summary>
        /// enableToggle decides whether a user action toggles the load or only switches it on. The
        /// provider is called on every send rather than cached, so each command uses whatever
        /// gateway it returns at that moment.
        /// </summary>
        public TTLocalMoodDiagDevice(string name, byte cen, int fnc, short ld, bool enableToggle, Func<IApiGateway> connectionProvider)
            : base(name, cen, fnc, ld, null)
        {
            _connectionProvider = connectionProvider; 
			_enableToggle = enableToggle;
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

        public void ApplyUpdate(LocalMoodResponse newModel)
        {
            IsInitialized = true;

            // Any state other than On is shown as off.
            IsOnState = newModel.State == State.On;
        }

        public void ApplyError(IMessage error)
        {
            // Any message that is not an ErrorResponse, including null, clears the error state and
            // message.
            if (error is ErrorResponse errorLocalMood)
            {
                OnErrorResponse(errorLocalMood.SingleError.ToErrors());
                return;
            }

            OnResetErrorResponse();
        }

        protected override async Task OnUpdateToParent()
        {
			if (_enableToggle)
			{
				await _connectionProvider().LocalMood.ToggleAsync(new DeviceAddress
				{
					CentralUnitNumber = Address.CentralUnit,
					ComponentType = Address.mFnc,
					Load = Address.mNr,
				});
			}
			else
			{
				await _connectionProvider().LocalMood.OnAsync(new DeviceAddress
				{
					CentralUnitNumber = Address.CentralUnit,
					ComponentType = Address.mFnc,
					Load = Address.mNr,
				});
			}
        }

        public override object Clone()
        {
            return new TTLocalMoodDiagDevice(this.Name, Address.CentralUnit, Address.mFnc, Address.mNr, _enableToggle, _connectionProvider)
            {
                IsInitialized = this.IsInitialized,
                mIsInError = this.mIsInError,
                mErrorMessage = this.mErrorMessage
            };
        }
    }
}
