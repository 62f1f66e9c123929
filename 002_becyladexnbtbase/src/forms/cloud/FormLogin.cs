/*
 * Shows a sign-in dialog that passes the typed e-mail and password to the credential manager and
 * closes once that call completes without throwing. The login button and Enter in the password box
 * share one login path, which keeps both buttons disabled while the call is pending. A failure is
 * reported either as wrong credentials or as a connection problem. The offline button closes the
 * dialog without logging in.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using be.cyladex.cloud.Interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Classes.Exceptions;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.forms.cloud
{
    public partial class FormLogin : Form
    {
        private ICloudServices _cloudService;
        private ICredentialManager _credentialManager;

        public FormLogin()
        {
            InitializeComponent();

            infoTextBox1.ForeColor = System.Drawing.Color.Black;
            txbPassword.ForeColor = System.Drawing.Color.Black;

            WorkOfflineVisible = false;
            // The checkbox starts from the preference stored in the workspace context, so the
            // dialog shows the choice last saved there.
            chbRememberPassword.Checked = ProsoftWorkspaceContext.Current.MakeCredentialsPresistant;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the text colours, the hidden offline
        /// panel and the checkbox state are set before the services are stored and Enter is hooked
        /// up.
        /// </summary>
        public FormLogin(ICloudServices cloudService, ICredentialManager credentialMananger)
            : this()
        {
            this._cloudService = cloudService;
            this._credentialManager = credentialMananger;

            txbPassword.KeyPressedAction = LoginOnEnter;
        }

        public bool WorkOfflineVisible
        {
            get { return pnlWorkOflline.Visible; }
            set { this.pnlWorkOflline.Visible = value; }
        }

        private void HandleNoInternet()
        {
            TTMessageBox.Show("The cloud couldn't be reached. Please check your network connection and try again.");
        }

        private void HandleUnauthorized()
        {
            TTMessageBox.Show("The e-mail address and password you provided don't match. You can try again or reset your password.");
            txbPassword.Text = "";
        }

        private void lnkCreateAccount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WebLink.Open("https://portal.example/#/register/");
        }

        private void lnkForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WebLink.Open("https://portal.example/#/password/");
        }

        private async void btnLogin_Click(object sender, EventArgs e)
        {
            // An empty e-mail or password ends the click silently, with no message and nothing
            // changed.
            if (string.IsNullOrEmpty(infoTextBox1.Text))
                return;

            if (string.IsNullOrEmpty(txbPassword.Text))
                return;

            // Both buttons stay disabled while the login is awaited, and LoginOnEnter checks
            // btnLogin.Enabled, so neither a click nor Enter can start a second attempt meanwhile.
            btnLogin.Enabled = false;
            btnOffline.Enabled = false;
            // The remember choice is written to the context before the attempt, so it is kept even
            // when the login fails.
            ProsoftWorkspaceContext.Current.MakeCredentialsPresistant = chbRememberPassword.Checked;

            try
            {
                Cursor = Cursors.WaitCursor;
                await _credentialManager.Login(new NetworkCredential(infoTextBox1.Text, txbPassword.Text));

                btnLogin.Enabled = true;
                btnOffline.Enabled = true;
                Cursor = Cursors.Default;

                this.Close();
            }
            catch (Exception ex)
            {
                btnLogin.Enabled = true;
                btnOffline.Enabled = true;
                Cursor = Cursors.Default;

                // Bad credentials clear the password box; any other exception is shown as a
                // connection problem, and only those are logged with the exception message.
                if (ex.IsBadCredentialsExcecption())
                {
                    HandleUnauthorized();
                }
                else
                {
                    HandleNoInternet();
                    ProsoftWorkspaceContext.Current.WriteLog(new LogEntry(Origin.Prosoft, "Log in", GetType().Name, $"Prosoft could not log in. {ex.Message}", LogLevel.Error));
                }
            }
        }

        private void LoginOnEnter(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is Enter. btnLogin_Click uses neither the sender nor the event args, so
            // nulls are passed.
            if (e.KeyChar != 13 || !btnLogin.Enabled)
                return;

            this.btnLogin_Click(null, null);
        }

        /// <summary>
        /// Handler of the offline button: it closes the dialog without attempting a login.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
