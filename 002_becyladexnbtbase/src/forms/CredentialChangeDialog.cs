/*
 * Collects a new password twice and shows a pass or fail picture beside each box as the user
 * types. On OK it stores a hash of the accepted password in mHash and closes with DialogResult.OK.
 * The repeat box stays disabled until the first box reaches PWD_MIN_LENGTH, and any edit of the
 * first box empties the repeat box, so the two must be typed in that order. Cancel closes through
 * the designer's cancel button and leaves mHash unset.
 */
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.users;
using System.ComponentModel;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms {
    public class CredentialChangeDialog : Form {
        /// <summary>
        /// Stays null unless OK passes both checks; only the hash is kept, never the typed text.
        /// </summary>
        public string mHash { get; private set; }
        private System.Drawing.Image mOK;
        private System.Drawing.Image mNok;
        private System.Resources.ResourceManager rsmPic = new System.Resources.ResourceManager(@"be.cyladex.resources.Resources.Pictures", typeof(resources.Resources.ProsoftNames).Assembly);
        private System.Resources.ResourceManager RsmText = new System.Resources.ResourceManager(@"be.cyladex.resources.Resources.MainForm", typeof(resources.Resources.ProsoftNames).Assembly);
        /// <summary>
        /// Both boxes are judged against this length, so a 5-character password is refused and a
        /// 6-character one is accepted.
        /// </summary>
        private const int PWD_MIN_LENGTH = 6;

        public CredentialChangeDialog() {
            this.InitializeComponent();

            this.mOK = (System.Drawing.Image)this.rsmPic.GetObject("Tips");
            this.mNok = (System.Drawing.Image)this.rsmPic.GetObject("Delete");
        }

        private void txbPassword_TextChanged(object sender, System.EventArgs e) {
            // Any edit of the first password discards the confirmation, so a match checked earlier
            // cannot carry over to changed text.
            this.txbRepeatPassword.Text = "";
            if (this.txbPassword.Text.Length >= PWD_MIN_LENGTH) {
                // Icons and the enabled state change only when the length crosses the limit: going
                // from 5 to 6 characters enables the repeat box, while going from 6 to 7 changes
                // nothing.
                if (!this.txbRepeatPassword.Enabled) {
                    this.txbRepeatPassword.Enabled = true;
                    this.picPwd.Image = this.mOK;
                    this.picRepPwd.Image = this.mNok;
                }
            } else if (this.txbRepeatPassword.Enabled) {
                this.txbRepeatPassword.Text = "";
                this.txbRepeatPassword.Enabled = false;
                this.picPwd.Image = this.mNok;
                this.picRepPwd.Image = null;
            }
        }

        private void txbRepeatPassword_TextChanged(object sender, System.EventArgs e) {
            // A match alone is not enough; the repeated text must also be long enough to earn the
            // OK icon.
            if ((this.txbRepeatPassword.Text != this.txbPassword.Text) || (this.txbRepeatPassword.Text.Length < PWD_MIN_LENGTH)) {
                this.picRepPwd.Image = this.mNok;
            } else {
                this.picRepPwd.Image = this.mOK;
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e) {
            // The checks run again here because OK is always enabled and is also the AcceptButton,
            // so Enter reaches this handler at any time.
            if (this.txbPassword.Text.Length < PWD_MIN_LENGTH) {
                TTMessageBox.Show(this.RsmText.GetString("msbText80"));
                return;
            } else if (this.txbRepeatPassword.Text != this.txbPassword.Text) {
                TTMessageBox.Show(this.RsmText.GetString("msbText81"));
                // Emptying the first box also empties and disables the repeat box through
                // txbPassword_TextChanged, so both passwords must be entered again.
                this.txbPassword.Text = "";
                return;
            }
            this.mHash = UserTable.GetHash(this.txbPassword.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region Windows-Forms auto generated code
        private System.ComponentModel.IContainer components;
        private TextBox txbRepeatPassword;
        private Label lblRepeatPassword;
        private TextBox txbPassword;
        private Label lblPassword;
        private Button btnCancel;
        private Button btnOK;
        private PictureBox picPwd;
        private PictureBox picRepPwd;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CredentialChangeDialog));
            this.txbRepeatPassword = new System.Windows.Forms.TextBox();
            this.lblRepeatPassword = new System.Windows.Forms.Label();
            this.txbPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.picPwd = new System.Windows.Forms.PictureBox();
            this.picRepPwd = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRepPwd)).BeginInit();
            this.SuspendLayout();
            // 
            // txbRepeatPassword
            // 
            resources.ApplyResources(this.txbRepeatPassword, "txbRepeatPassword");
            this.txbRepeatPassword.Name = "txbRepeatPassword";
            this.txbRepeatPassword.UseSystemPasswordChar = true;
            this.txbRepeatPassword.TextChanged += new System.EventHandler(this.txbRepeatPassword_TextChanged);
            // 
            // lblRepeatPassword
            // 
            resources.ApplyResources(this.lblRepeatPassword, "lblRepeatPassword");
            this.lblRepeatPassword.Name = "lblRepeatPassword";
            // 
            // txbPassword
            // 
            resources.ApplyResources(this.txbPassword, "txbPassword");
            this.txbPassword.Name = "txbPassword";
            this.txbPassword.UseSystemPasswordChar = true;
            this.txbPassword.TextChanged += new System.EventHandler(this.txbPassword_TextChanged);
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // picPwd
            // 
            resources.ApplyResources(this.picPwd, "picPwd");
            this.picPwd.Name = "picPwd";
            this.picPwd.TabStop = false;
            // 
            // picRepPwd
            // 
            resources.ApplyResources(this.picRepPwd, "picRepPwd");
            this.picRepPwd.Name = "picRepPwd";
            this.picRepPwd.TabStop = false;
            // 
            // CredentialChangeDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.picRepPwd);
            this.Controls.Add(this.picPwd);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txbRepeatPassword);
            this.Controls.Add(this.lblRepeatPassword);
            this.Controls.Add(this.txbPassword);
            this.Controls.Add(this.lblPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CredentialChangeDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRepPwd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
