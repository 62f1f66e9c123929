namespace be.cyladex.prosoft.usercontrols {
    partial class MainUserSoft {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainUserSoft));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.btnNavUserFunctions = new System.Windows.Forms.Button();
            this.btnAccessControl = new System.Windows.Forms.Button();
            this.btnNavPermissons = new System.Windows.Forms.Button();
            this.btnNavUsersAndGroups = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            // The column and row styles (four navigation columns; spacer, button, spacer and page rows).
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.btnNavUserFunctions, 2, 1);
            this.tblMain.Controls.Add(this.btnAccessControl, 1, 1);
            this.tblMain.Controls.Add(this.btnNavPermissons, 3, 1);
            this.tblMain.Controls.Add(this.btnNavUsersAndGroups, 0, 1);
            this.tblMain.Controls.Add(this.pnlMain, 0, 3);
            this.tblMain.Name = "tblMain";
            // 
            // btnNavUserFunctions
            // 
            this.btnNavUserFunctions.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnNavUserFunctions, "btnNavUserFunctions");
            this.btnNavUserFunctions.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnNavUserFunctions.FlatAppearance.BorderSize = 2;
            this.btnNavUserFunctions.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnNavUserFunctions.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnNavUserFunctions.Image = global::be.cyladex.prosoft.Properties.Resources.icon_user_011;
            this.btnNavUserFunctions.Name = "btnNavUserFunctions";
            this.btnNavUserFunctions.UseVisualStyleBackColor = false;
            this.btnNavUserFunctions.Click += new System.EventHandler(this.btnNavUserFunctions_Click);
            this.btnNavUserFunctions.MouseLeave += new System.EventHandler(this.btnNavUserFunctions_MouseLeave);
            this.btnNavUserFunctions.MouseHover += new System.EventHandler(this.btnNavUserFunctions_MouseHover);
            // 
            // btnAccessControl
            // 
            this.btnAccessControl.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnAccessControl, "btnAccessControl");
            this.btnAccessControl.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnAccessControl.FlatAppearance.BorderSize = 2;
            this.btnAccessControl.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnAccessControl.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnAccessControl.Image = global::be.cyladex.prosoft.Properties.Resources.icon_accescontrol_01_011;
            this.btnAccessControl.Name = "btnAccessControl";
            this.btnAccessControl.UseVisualStyleBackColor = false;
            this.btnAccessControl.Click += new System.EventHandler(this.btnAccessControl_Click);
            this.btnAccessControl.MouseLeave += new System.EventHandler(this.btnAccessControl_MouseLeave);
            this.btnAccessControl.MouseHover += new System.EventHandler(this.btnAccessControl_MouseHover);
            // 
            // btnNavPermissons
            // 
            this.btnNavPermissons.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnNavPermissons, "btnNavPermissons");
            this.btnNavPermissons.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnNavPermissons.FlatAppearance.BorderSize = 2;
            this.btnNavPermissons.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnNavPermissons.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnNavPermissons.Image = global::be.cyladex.prosoft.Properties.Resources.icon_protected_item_01_01;
            this.btnNavPermissons.Name = "btnNavPermissons";
            this.btnNavPermissons.UseVisualStyleBackColor = false;
            this.btnNavPermissons.Click += new System.EventHandler(this.btnNavPermissons_Click);
            this.btnNavPermissons.MouseLeave += new System.EventHandler(this.btnNavPermissons_MouseLeave);
            this.btnNavPermissons.MouseHover += new System.EventHandler(this.btnNavPermissons_MouseHover);
            // 
            // btnNavUsersAndGroups
            // 
            this.btnNavUsersAndGroups.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnNavUsersAndGroups, "btnNavUsersAndGroups");
            this.btnNavUsersAndGroups.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnNavUsersAndGroups.FlatAppearance.BorderSize = 2;
            this.btnNavUsersAndGroups.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnNavUsersAndGroups.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnNavUsersAndGroups.Image = global::be.cyladex.prosoft.Properties.Resources.icon_users_and_groups_01_01;
            this.btnNavUsersAndGroups.Name = "btnNavUsersAndGroups";
            this.btnNavUsersAndGroups.UseVisualStyleBackColor = false;
            this.btnNavUsersAndGroups.Click += new System.EventHandler(this.btnNavUsersAndGroups_Click);
            this.btnNavUsersAndGroups.MouseLeave += new System.EventHandler(this.btnNavUsersAndGroups_MouseLeave);
            this.btnNavUsersAndGroups.MouseHover += new System.EventHandler(this.btnNavUsersAndGroups_MouseHover);
            // 
            // pnlMain
            // 
            this.tblMain.SetColumnSpan(this.pnlMain, 5);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // MainUserSoft
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "MainUserSoft";
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnAccessControl;
        private System.Windows.Forms.Button btnNavPermissons;
        private System.Windows.Forms.Button btnNavUsersAndGroups;
        private System.Windows.Forms.Button btnNavUserFunctions;
    }
}
