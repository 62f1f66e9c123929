/*
 * Shows the signed-in user's name and a log-out link, and runs the log-out off the UI thread. The
 * constructor subscribes to the credential manager's PropertyChanged and unsubscribes on Disposed.
 * Each change, and each time the control becomes visible, refreshes the name label. Clicking the
 * link sets IsLoggingOut, whose setter restyles the link and starts a dot animation, while
 * credentials are removed on the thread pool. A continuation on the UI context then clears the
 * flag, which stops the animation and restores the link, may rebuild the workspace context, and
 * raises LoggedOut with the connection mode and installation captured before the logout.
 */
using be.cyladex.nbtbase.EventArg;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;
using be.cyladex.cloud.Models;
using be.cyladex.cloud;
using be.cyladex.cloud.Interfaces;
using be.cyladex.nbtbase.forms.cloud;
using be.cyladex.communication;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.usercontrols
{
    public partial class LogoutControl : UserControl
    {
        /// <summary>
        /// Blocks a second click while a logout runs. Change it only through IsLoggingOut so that
        /// the link style follows.
        /// </summary>
        private bool _isLoggingOut;
        /// <summary>
        /// A new source is created on each StartProcessIndicator call. Cancelling it ends the
        /// animation loop and wakes its one-second wait early.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Base text of the link, to which the animation appends one to three dots.
        /// </summary>
        private string _fixedLabelText;
        private Task _loggingOutAnimation;

        public event EventHandler<LogOutEventArg> LoggedOut;
        /// <summary>
        /// The setter ignores assignments of the current value, so OnLoggingOutChanged runs only on
        /// a real transition. This also keeps the stop branch from waiting on an animation task
        /// that was never started.
        /// </summary>
        private bool IsLoggingOut
        {
            get { return _isLoggingOut; }
            set
            {
                if (_isLoggingOut == value)
                    return;
                _isLoggingOut = value;
                OnLoggingOutChanged();
            }
        }
        public LogoutControl()
        {
            InitializeComponent();

            // Without a current workspace context, the control neither subscribes nor fills in the
            // name.
            if (ProsoftWorkspaceContext.Current != null)
            {
                var credentialManager = ProsoftWorkspaceContext.Current.CredentialManager;
                credentialManager.PropertyChanged += CredentialManager_PropertyChanged;
                // The lambda captures the manager read above, so the handler is removed from that
                // same instance even if the current context is replaced later.
                Disposed += (s, args) => credentialManager.PropertyChanged -= CredentialManager_PropertyChanged;
                // Runs the handler once by hand so the label shows a user who is already signed
                // in.
                CredentialManager_PropertyChanged(ProsoftWorkspaceContext.Current.CredentialManager, new PropertyChangedEventArgs("User"));
            }

        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The handler leaves the label untouched while the control is hidden, so it is
            // refreshed here once the control becomes visible.
            if (Visible && ProsoftWorkspaceContext.Current != null)
                CredentialManager_PropertyChanged(ProsoftWorkspaceContext.Current.CredentialManager, new PropertyChangedEventArgs("User"));
        }

        private void StartProcessIndicator()
        {
            _cancellationTokenSource = new CancellationTokenSource();
            // Runs on the thread pool. Each second it adds a dot, cycling ".", "..", "...", then
            // back to ".", and sets the label through BeginInvoke.
            _loggingOutAnimation = Task.Factory.StartNew(() =>
            {
                var textToDisplay = ".";
                while (!_cancellationTokenSource.IsCancellationRequested)
                {
                    // WaitOne returns as soon as the token is cancelled, so the loop stops after
                    // at most one more pass.
                    _cancellationTokenSource.Token.WaitHandle.WaitOne(1000);
                    textToDisplay += ".";
                    if (textToDisplay == "....")
                        textToDisplay = ".";
                    lnkLogOut.BeginInvoke(new Action(() => {
                        // Checked on the UI thread because a tick posted after the logout ended
                        // must not overwrite the restored link text.
                        if (IsLoggingOut)
                            lnkLogOut.Text = _fixedLabelText + textToDisplay;
                        }));
                }
            }, _cancellationTokenSource.Token, TaskCreationOptions.None, TaskScheduler.Default);
        }

        private void OnLoggedOut(ConnectionMode previousConnectionMode, InstallationInfo previousInstallation)
        {
            // Clearing the flag first stops the animation and restores the link before the
            // workspace may be rebuilt and listeners run.
            IsLoggingOut = false;

            // The mode is read after RemoveCredentials has finished. In this mode, the whole
            // context is disposed and a new one is created with the application's name, path and
            // version.
            if(ProsoftWorkspaceContext.Current.ConnectionMode == ConnectionMode.Doip)
            {
                ProsoftWorkspaceContext.Current.Dispose();
                WorkspaceFactory.CreateNewWorkspaceContext(Application.ProductName, Application.StartupPath, () => be.cyladex.prosoft.Properties.Resources.G3_doip_prosoft_private_key, Application.ProductVersion, true);
            }

            // Handlers receive the values captured at click time, not the state of any new
            // context.
            FireLoggedOut(previousConnectionMode, previousInstallation);
        }

        private void OnLoggingOutChanged()
        {
            if(!IsLoggingOut)
            {
                if (_cancellationTokenSource != null)
                    _cancellationTokenSource.Cancel();

                // Gives the loop up to 1.5 seconds to see the cancellation before the link is
                // restyled.
                _loggingOutAnimation.Wait(TimeSpan.FromMilliseconds(1500));
                lnkLogOut.Invoke(new Action(() =>
                {
                    lnkLogOut.LinkBehavior = LinkBehavior.AlwaysUnderline;
                    lnkLogOut.ActiveLinkColor = System.Drawing.Color.Blue;
                    lnkLogOut.LinkColor = System.Drawing.Color.Blue;
                    lnkLogOut.VisitedLinkColor = System.Drawing.Color.Blue;
                    lnkLogOut.AutoSize = true;
                    _fixedLabelText = "Log out";
                    lnkLogOut.Text = _fixedLabelText;
                }));
            } else
            {
                _fixedLabelText = "Logging out";
                lnkLogOut.Invoke(new Action(() =>
                {
                    lnkLogOut.Text = _fixedLabelText + ".";
                    lnkLogOut.LinkBehavior = LinkBehavior.NeverUnderline;
                    // A fixed 75 by 13 size with AutoSize off keeps the link from resizing as dots
                    // are added.
                    lnkLogOut.AutoSize = false;
                    lnkLogOut.ActiveLinkColor = System.Drawing.Color.Black;
                    lnkLogOut.LinkColor = System.Drawing.Color.Black;
                    lnkLogOut.VisitedLinkColor = System.Drawing.Color.Black;
                    lnkLogOut.Size = new System.Drawing.Size(75, 13);
                }));
                // The label already reads "Logging out.", and the first tick one second later
                // shows "Logging out..".
                StartProcessIndicator();
            }
        }

        private void CredentialManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property name in the event args is never read, so every change refreshes the
            // label.
            if (!(sender is ICredentialManager credentialManager))
                return;

            if (credentialManager.Device == null)
            {
                if (this.Visible)
                {
                    // The handler can run on whatever thread raises PropertyChanged, so off the UI
                    // thread the label is set through Invoke.
                    if (lblNameImage.InvokeRequired)
                    {
                        lblNameImage.Invoke(new Action(() => {
                            lblNameImage.Text = null;
                        }));
                    }
                    else
                    {
                        lblNameImage.Text = null;
                    }
                }
            }
            else if (this.Visible)
            {
                if (lblNameImage.InvokeRequired)
                {
                    lblNameImage.Invoke(new Action(() => {
                        // First name and surname are joined by a space, for example "Ann" and
                        // "Lee" give "Ann Lee".
                        lblNameImage.Text = $"{credentialManager.Device.User.FirstName} {credentialManager.Device.User.SurName}";
                    }));
                }
                else
                {
                    lblNameImage.Text = $"{credentialManager.Device.User.FirstName} {credentialManager.Device.User.SurName}";
                }
            }
        }

        private void lnkLogOut_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (IsLoggingOut)
                return;
            IsLoggingOut = true;
            // Read before the logout, which switches a remote workspace to local mode, and before
            // the Doip branch disposes and replaces the current workspace, so the event reports
            // the previous connection.
            var previousConnectionMode = ProsoftWorkspaceContext.Current.ConnectionMode;
            var previousInstallation = ProsoftWorkspaceContext.Current.Installation;
            // The continuation is scheduled on the synchronization context captured here, the UI
            // thread. It runs whether the removal succeeded or faulted.
            Task.Factory.StartNew(ProsoftWorkspaceContext.Current.CredentialManager.RemoveCredentials)
                .ContinueWith(x => {
                    OnLoggedOut(previousConnectionMode, previousInstallation);
                }, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void FireLoggedOut(ConnectionMode previousConnectionMode, InstallationInfo installation)
        {
            // With no subscribers, nothing is raised.
            LoggedOut?.Invoke(this, new LogOutEventArg(previousConnectionMode, installation));
        }
    }
}
