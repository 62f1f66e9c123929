/*
 * Shows a dimmer as a level bar that the user can drag to send a new level. It also replays a
 * running fade locally. An idle update stops any animation, enables the bar and sets the level. A
 * running update disables the bar and starts an Rx interval, paced by the fade's per-unit time,
 * that steps Level toward the target on the UI thread. _dimmer1Runner holds that interval and is
 * disposed on each update, on reaching or passing the target, and when the handle is destroyed.
 * ApplyError handles both single errors and per-ballast multi errors.
 */
using System;
using System.Reactive.Disposables;
using System.Windows;
using System.Windows.Forms;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.Extensions;
using Google.Protobuf;
using Rel = System.Reactive.Linq;
using Cyladex.Doip.Connection;
using Cyladex.Doip.Connection.Extensions;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    public class TTDimmerDiagDevice : TTDimmer, IDiagDeviceComponent<DimmerIdleResponse>, IDiagDeviceComponent<DimmerRunningResponse>
    {
        private Func<IApiGateway> _connectionProvider;
        private IDisposable _dimmer1Runner = Disposable.Empty;
        
        public TTDimmerDiagDevice(string name, byte cen, byte fnc, short ld, Func<IApiGateway> connectionProvider)
            : base(name, cen, fnc, ld, null)
        {
            _connectionProvider = connectionProvider;
            // Sending on MouseUp rather than on every value change gives one SetLevelAsync call
            // per release, at the level where the mouse was let go.
            mBar.MouseUp += MBar_ValueChanged;
            // Stops a running animation when the window handle goes away, so the interval no
            // longer posts to a destroyed control.
            HandleDestroyed += (s, e) => _dimmer1Runner.Dispose();
        }

        private async void MBar_ValueChanged(object sender, EventArgs e)
        {
            await OnUpdateToParent();   
        }
        
        public void ApplyUpdate(DimmerIdleResponse newModel)
        {
            // Any running animation is stopped first so it cannot overwrite the idle level
            // afterwards.
            _dimmer1Runner.Dispose();
            mBar.Enabled = true;
            Level = newModel.Level;
        }

        public void ApplyUpdate(DimmerRunningResponse newModel)
        {
            // The bar stays disabled while the dimmer runs, so the user cannot send a level. The
            // next idle update enables it again.
            mBar.Enabled = false;
            _dimmer1Runner.Dispose();
            // When the target already equals the shown level there is nothing to animate, and the
            // previous run stays stopped.
            if (newModel.TargetLevel == Level)
            {
                return;
            }
            
            Level = newModel.InitialLevel;

            // Example, assuming an increment of +1: initial 10, target 13. The ticks yield 11, 12
            // and 13, and at 13 the subscriber disposes the run. A step that would pass the target
            // is dropped by the Where filter, so Level never goes beyond it.
            _dimmer1Runner = Rel::Observable.Where(Rel::Observable.Select(Rel::ControlObservable
                        .ObserveOn(Rel::Observable.Interval(TimeSpan.FromMilliseconds(newModel
                            .TimeRequiredForOneUnitInMillis
                        )), this),
                    x =>
                    {
                        // Level is read anew on each tick and written by the subscriber, so each
                        // step builds on the last shown value.
                        var next = Level + LevelDirectionEx.GetIncrementValue(newModel.Direction);
                        // A step past the target ends the run.
                        if (!LevelDirectionEx.IsValueValid(newModel.Direction, next, newModel.TargetLevel))
                        {
                            _dimmer1Runner.Dispose();
                        }

                        return next;
                    }), x =>
                    LevelDirectionEx.IsValueValid(newModel.Direction, x, newModel.TargetLevel)).Subscribe((x) =>
                {
                    if (x == newModel.TargetLevel)
                    {
                        _dimmer1Runner.Dispose();
                    }

                    Level = x;
                });
        }

        
        private void OnErrorResponse(Errors error)
        {
            mIsInError = true;
            mErrorMessage = "ERROR: " + be.cyladex.nbtbase.classes.InterfaceStatus
                .GetErrorString((byte) error);
            mBar.IsInError = true;
            
            btnDetail.Visible = false;
            Refresh();
        }
        
        /// <summary>
        /// Fills daliErrors with one entry per ballast key and shows the detail button. The list is
        /// cleared first, so it reflects only the latest response.
        /// </summary>
        private void OnErrorResponse(Errors error, System.Collections.Generic.IDictionary<int, Error> ballastErrors)
        {
            mIsInError = true;
            mErrorMessage = "ERROR: " + be.cyladex.nbtbase.classes.InterfaceStatus
                                .GetErrorString((byte) error);
            btnDetail.Visible = true;
            mBar.IsInError = true;
            daliErrors.Clear();
            foreach (var ballastError in ballastErrors)
            {
                // With a DaliDimmer present, the ballast name is looked up by the error key, which
                // must exist in mBallasts. Otherwise the name is left null.
                if(DaliDimmer != null)
                    daliErrors.Add(
                        new be.cyladex.dalitable.dalitable.BallastErrorDescription(ballastError.Key,
                            DaliDimmer.mBallasts[ballastError.Key].mName , ballastError.Value.ToErrors().ToString()));
                else
                    daliErrors.Add(new be.cyladex.dalitable.dalitable.BallastErrorDescription(ballastError.Key,
                        null, ballastError.Value.ToErrors().ToString()));
            }
            Refresh();
        }

        
        private void OnResetErrorResponse()
        {
            mBar.IsInError = false;
            mIsInError = false;
            mErrorMessage = string.Empty;
            btnDetail.Visible = false;
            daliErrors.Clear();
            
            Refresh();
        }
        
        public void ApplyError(IMessage error)
        {
            if (error is ErrorResponse errorResponse)
            {
                // A single error shows only the message and hides the detail button. Any other
                // case reads MultiErrors for the main error and the per-ballast errors.
                if (errorResponse.ErrorCase == ErrorResponse.ErrorOneofCase.SingleError)
                {
                    OnErrorResponse(errorResponse.SingleError.ToErrors());
                }
                else
                {
                    OnErrorResponse(errorResponse.MultiErrors.MainError.ToErrors(), errorResponse.MultiErrors.Errors);
                }
            }
            else
            {
                OnResetErrorResponse();
            }
        }
        
        /// <summary>
        /// Sends the current level at Fade1, the fade SetLevelAsync uses by default. The bar label
        /// is set only after the awaited call returns.
        /// </summary>
        protected override async System.Threading.Tasks.Task OnUpdateToParent()
        {
            // The gateway is fetched from the provider on every send rather than kept, and the
            // device address is built from this tile's Address.
            await _connectionProvider().Dimmer.SetLevelAsync(new DeviceAddress()
            {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr
            }, Level, be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1);
            mBar.SetLabel(Level, Level);
        }
        
        public override object Clone()
        {
            var t = new TTDimmerDiagDevice(Name, Address.CentralUnit, Address.mFnc, Address.mNr, _connectionProvider);
            return t;
        }
    }
}
