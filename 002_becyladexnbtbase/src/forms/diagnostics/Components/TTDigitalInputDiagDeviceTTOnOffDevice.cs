/*
 * Shows a digital input as an on/off tile and marks a recent pulse with a drawn "P". ApplyUpdate
 * sets the on state and the pulse flag. On a pulse it starts a one-shot Rx timer that repaints the
 * tile later on its UI thread. OnPaint draws the letter while showPulsed is true. The timer
 * callback compares the current time with startPusled to decide whether the show time has passed.
 * ApplyError sets or clears the error text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.Extensions;
using Google.Protobuf;
using Rel = System.Reactive.Linq;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    public class TTDigitalInputDiagDeviceTTOnOffDevice : TTOnOffDevice, IDiagDeviceComponent<DigitalInputResponse>
    {
        private bool showPulsed = false;
        private const int pulsedShowTimeInSeconds = 30;
        /// <summary>
        /// Holds the time of the latest pulse. Each scheduled repaint measures against it, so a
        /// newer pulse lengthens how long the "P" stays.
        /// </summary>
        private DateTime startPusled = DateTime.MinValue;
        /// <summary>
        /// Holds the latest pulse's timer subscription. It starts as an empty disposable, so
        /// Dispose is harmless before any pulse.
        /// </summary>
        private IDisposable _refresh = System.Reactive.Disposables.Disposable.Empty;
        
        public TTDigitalInputDiagDeviceTTOnOffDevice(string name, byte cen, int fnc, short ld) : base(name, cen, fnc, ld, null)
        {
        }

        private void OnErrorResponse(Errors error)
        {
            mIsInError = true;
            mErrorMessage = "ERROR: " + be.cyladex.nbtbase.classes.InterfaceStatus
                                .GetErrorString((byte) error);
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
            if (error is ErrorResponse errorResponse)
            {
                OnErrorResponse(errorResponse.SingleError.ToErrors());   
            }
            else
            {
                OnResetErrorResponse();
            }
        }

        public void ApplyUpdate(DigitalInputResponse newModel)
        {
            IsInitialized = true;
            // A pulse makes the tile look off even when the input reads high. The pulse is shown
            // by the "P" instead.
            IsOnState = newModel.State == InputState.InputHigh && newModel.IsPulse == false;
            showPulsed = newModel.IsPulse;
            
            if (showPulsed)
            {
                // Schedules one repaint 30 seconds after the pulse, on this control's UI thread,
                // and only while the control is visible. The repaint clears showPulsed once the show
                // time has passed, so the "P" disappears then or after an update without a pulse.
                startPusled = System.DateTime.Now;
                _refresh = Rel::Observable.Where(Rel::ControlObservable
                        .ObserveOn(Rel::Observable.Timer(new TimeSpan(0, 0, pulsedShowTimeInSeconds)), this),
                    x => Visible).Subscribe((x) =>
                {
                    // Example: a pulse arrives at t=0 and another at t=10. The first timer fires
                    // at t=30 and sees only 20 seconds since the newer pulse, so the "P" stays and
                    // the tile just repaints. The second timer fires at t=40, finds 30 seconds
                    // elapsed and clears the flag.
                    if ((System.DateTime.Now - startPusled).TotalSeconds >= pulsedShowTimeInSeconds)
                    {
                        showPulsed = false;
                    }
                    Refresh();
                });
            }
            else
            {
                // An update without a pulse cancels the pending repaint only when the input is on.
                if (IsOnState)
                {
                    _refresh.Dispose();
                }
            }
        }      
        
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (showPulsed)
            {
                // The letter is drawn after the base paint so it sits on top of the tile. The font
                // is created and disposed on every paint.
                using (var font = new Font("Arial", 10, FontStyle.Bold))
                {
                    e.Graphics.DrawString("P", font, 
                        Brushes.White, new Point(10, 8));
                }
            }
        }
        
        public override object Clone()
        {
            return new TTDigitalInputDiagDeviceTTOnOffDevice(Name, Address.CentralUnit, Address.mFnc,
                Address.mNr)
            {
                IsInitialized = this.IsInitialized,
                mIsInError = this.mIsInError
            };
        }
    }
}
