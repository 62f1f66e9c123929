/*
 * Shows whether a clock table is activated in a diagnostics row, addressed by central unit,
 * function and load. ApplyUpdate marks the row initialized and sets its on state from the reported
 * state. ApplyError sets an error message from an ErrorResponse, clears it for any other message,
 * and repaints. Clone builds a new row with the same address and connection provider and copies
 * only the initialized and error flags.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using Google.Protobuf;
using Cyladex.Doip.Connection;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    /// <summary>
    /// Clock table row: on while the table is activated. The gateway offers no command for it, so a click does nothing.
    /// </summary>
    public class TTClockTableDiagDevice : be.cyladex.nbtbase.diagnostics.Views.TTOnOffDevice, IDiagDeviceComponent<ClockTableResponse>, IDiagErrorComponent
    {
        /// <summary>
        /// Stored only to be handed to clones.
        /// </summary>
        private Func<IApiGateway> _connectionProvider;

        public TTClockTableDiagDevice(string name, byte cen, int fnc, short ld, Func<IApiGateway> connectionProvider) :
            base(name, cen, fnc, ld)
        {
            _connectionProvider = connectionProvider;
        }

        private void OnErrorResponse(Errors error)
        {
            mIsInError = true;
            // The error code is narrowed to a byte for InterfaceStatus to turn into text, shown
            // after "ERROR: ".
            mErrorMessage = $"ERROR: {InterfaceStatus.GetErrorString((byte)error)}";
            Refresh();
        }

        private void OnResetErrorResponse()
        {
            mIsInError = false;
            mErrorMessage = string.Empty;
            Refresh();
        }

        public void ApplyError(IMessage error)
        {
            // Any message other than an ErrorResponse clears a shown error.
            if (error is ErrorResponse response)
                OnErrorResponse(response.SingleError.ToErrors());
            else
                OnResetErrorResponse();
        }

        public void ApplyUpdate(ClockTableResponse newModel)
        {
            IsInitialized = true;
            // Every state other than Activated shows the row as off.
            IsOnState = newModel.State == ClockTableResponse.Types.ClockTableState.Activated;
        }

        public override object Clone()
        {
            // The on state and error text are not copied. The clone takes them from its own next
            // update or error.
            var clone = new TTClockTableDiagDevice(Name, Address.CentralUnit, Address.mFnc, Address.mNr, _connectionProvider);
            clone.IsInitialized = IsInitialized;
            clone.mIsInError = mIsInError;
            return clone;
        }
    }
}
