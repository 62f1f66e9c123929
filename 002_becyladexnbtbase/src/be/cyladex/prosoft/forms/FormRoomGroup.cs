/*
 * Dialog for naming a room group, either a new one or one taken from the current workspace's
 * table, and adding it through the table manager on OK. The constructors fill mRoomGroup and the
 * name box. Leaving the box writes the text back to mRoomGroup. OK passes that object to
 * AddRoomGroup, marks the main form unsaved and disposes the dialog. Cancel only sets
 * DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase;
using be.cyladex.nbtfile.doip;
using WorkspaceContext = be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.prosoft.forms
{
	/// <summary>
	/// Summary description for FormRoomGroup.
	/// </summary>
	public class FormRoomGroup : System.Windows.Forms.Form
	{
		TTRoomGroup mRoomGroup;
		int mKey;
		nbtbase.forms.FormList FrmList;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grbName;
		private System.Windows.Forms.TextBox txbName;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		public FormRoomGroup(nbtbase.forms.FormList parent, int Key)
		{
			mKey = Key;
			FrmList = parent;
			this.InitializeComponent();
			// A key of -1 gets a fresh group from the table manager. Any other key works on the
			// object returned by Clone() of RoomGroups[mKey].
			if (mKey == -1)
			{
				mRoomGroup = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateRoomGroup();
			}
			else
			{
				mRoomGroup = (TTRoomGroup)WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.RoomGroups[mKey].Clone();
			}
			txbName.Text = mRoomGroup.Name;
		}

		/// <summary>
		/// mKey is not set here and stays 0.
		/// </summary>
		public FormRoomGroup(nbtbase.forms.FormList parent, TTRoomGroup roomGroup)
		{
			FrmList = parent;
			this.InitializeComponent();
			
			mRoomGroup = (TTRoomGroup)roomGroup.Clone();
			txbName.Text = mRoomGroup.Name;
		}


		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// When OK is triggered by Enter as the AcceptButton, the text box still has focus.
			// Moving focus here fires its Leave handler, so the typed name reaches mRoomGroup
			// before the group is added.
			btnOK.Focus();
			WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddRoomGroup(mRoomGroup);
			// With no list form passed in, nothing is marked unsaved.
			if (FrmList != null)
			{
				FrmList.FrmMain.SetSaved(false);
			}
			Visible=false;
			Dispose();
		}

		private void txbName_Leave(object sender, System.EventArgs e)
		{
			// Empty text is rejected by putting the previous name back in the box. Any other text,
			// including whitespace, becomes the name.
			if (!txbName.Text.Equals(""))
			{
				mRoomGroup.Name = txbName.Text;
			}
			else
			{
				txbName.Text = mRoomGroup.Name;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRoomGroup));
            this.grbName = new System.Windows.Forms.GroupBox();
            this.txbName = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grbName.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbName
            // 
            this.grbName.Controls.Add(this.txbName);
            resources.ApplyResources(this.grbName, "grbName");
            this.grbName.Name = "grbName";
            this.grbName.TabStop = false;
            // 
            // txbName
            // 
            resources.ApplyResources(this.txbName, "txbName");
            this.txbName.Name = "txbName";
            this.txbName.Leave += new System.EventHandler(this.txbName_Leave);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnCancel);
            this.flowLayoutPanel2.Controls.Add(this.btnOK);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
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
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.grbName, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // FormRoomGroup
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRoomGroup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbName.ResumeLayout(false);
            this.grbName.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
