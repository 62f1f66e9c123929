/*
 * Shows the subject of the last e-mail reported for one address and sends a trigger on a click.
 * ApplyUpdate marks the row initialized and stores the subject without touching its on state;
 * ApplyError sets or clears the base error flag and text. Each change calls Refresh so OnPaint
 * redraws with the subject or, while in error, without it.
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
    /// E-mail row: shows the subject of the last mail sent. A click sends the mail.
    /// </summary>
    public class TTEmailDiagDevice : be.cyladex.nbtbase.diagnostics.Views.TTOnOffDevice, IDiagDeviceComponent<EmailResponse>, IDiagErrorComponent
    {
        private Func<IApiGateway> _connectionProvider;
        private string _status;

        public TTEmailDiagDevice(string name, byte cen, int fnc, short ld, Func<IApiGateway> connectionProvider) :
            base(name, cen, fnc, ld)
        {
            _connectionProvider = connectionProvider;
        }

        private void OnErrorResponse(Errors error)
        {
            mIsInError = true;
            // The text is looked up by the error's byte value and shown after an "ERROR: " prefix.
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
            // A non-error message, or null, resets the row to no error.
            if (error is ErrorResponse response)
                OnErrorResponse(response.SingleError.ToErrors());
            else
                OnResetErrorResponse();
        }

        public void ApplyUpdate(EmailResponse newModel)
        {
            IsInitialized = true;
            // An empty subject leaves nothing drawn, as OnPaint skips empty text.
            _status = newModel.Subject;
            Refresh();
        }

        /// <summary>
        /// The provider is called at each click, so the request goes over the gateway current at
        /// that time.
        /// </summary>
        protected override async Task OnUpdateToParent()
        {
            // This only sends the request; the state shown follows the next update.
            await _connectionProvider().Email.TriggerAsync(new DeviceAddress
            {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr
            });
        }

        /// <summary>
        /// The last reported status is drawn where the error text goes, while there is no error.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!mIsInError && !string.IsNullOrEmpty(_status))
                e.Graphics.DrawString(_status, NORMAL_FONT, Brushes.DimGray, new Point(mErrorMessageLeftMargin, mErrorMessageTopMargin));
        }

        public override object Clone()
        {
            // The clone has no subject until its own first update; only the two flags are copied.
            var clone = new TTEmailDiagDevice(Name, Address.CentralUnit, Address.mFnc, Address.mNr, _connectionProvider);
            clone.IsInitialized = IsInitialized;
            clone.mIsInError = mIsInError;
            return clone;
        }
    }
}
