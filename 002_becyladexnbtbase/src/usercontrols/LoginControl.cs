/*
 * Shows a login link. Clicking it opens a modal login dialog built from the current workspace
 * context's cloud service and credential manager.
 */
using System.Windows.Forms;
using System.Web;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.EventArg;
using be.cyladex.communication;
using be.cyladex.cloud.Models;
using be.cyladex.nbtbase.forms.cloud;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.usercontrols
{
    public partial class LoginControl : UserControl
    {
        public LoginControl()
        {
            InitializeComponent();
        }

        private void lnkLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog result is ignored, and the handler does nothing after the dialog closes.
            FormLogin dlg = new FormLogin(ProsoftWorkspaceContext.Current.CloudService, ProsoftWorkspaceContext.Current.CredentialManager);
            dlg.ShowDialog();
        }
    }
}
