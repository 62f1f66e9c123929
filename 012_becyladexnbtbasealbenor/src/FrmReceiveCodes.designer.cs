using System.Diagnostics.CodeAnalysis;
using be.cyladex.prosoft.albenor.resources;

namespace be.cyladex.nbtbase.albenor
{
	partial class FrmReceiveCodes
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReceiveCodes));
			this.zONEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sOURCEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vOLUMEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pOWERSTATEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.txbEndCodeDelim = new System.Windows.Forms.TextBox();
			this.txbBgnCodeDelim = new System.Windows.Forms.TextBox();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.tabPquery = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.dtgvPollingCodes = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.dtgvFeedbackCodes = new System.Windows.Forms.DataGridView();
			this.CodeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label24 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.tabSerialCodes = new System.Windows.Forms.TabControl();
			this.btnRemove = new System.Windows.Forms.Button();
			this.pnlMainContent = new System.Windows.Forms.Panel();
			this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
			this.tabPquery.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtgvPollingCodes)).BeginInit();
			this.tabPage1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtgvFeedbackCodes)).BeginInit();
			this.panel1.SuspendLayout();
			this.tabSerialCodes.SuspendLayout();
			this.pnlMainContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// zONEToolStripMenuItem
			// 
			resources.ApplyResources(this.zONEToolStripMenuItem, "zONEToolStripMenuItem");
			this.zONEToolStripMenuItem.Name = "zONEToolStripMenuItem";
			// 
			// sOURCEToolStripMenuItem
			// 
			resources.ApplyResources(this.sOURCEToolStripMenuItem, "sOURCEToolStripMenuItem");
			this.sOURCEToolStripMenuItem.Name = "sOURCEToolStripMenuItem";
			// 
			// vOLUMEToolStripMenuItem
			// 
			resources.ApplyResources(this.vOLUMEToolStripMenuItem, "vOLUMEToolStripMenuItem");
			this.vOLUMEToolStripMenuItem.Name = "vOLUMEToolStripMenuItem";
			// 
			// pOWERSTATEToolStripMenuItem
			// 
			resources.ApplyResources(this.pOWERSTATEToolStripMenuItem, "pOWERSTATEToolStripMenuItem");
			this.pOWERSTATEToolStripMenuItem.Name = "pOWERSTATEToolStripMenuItem";
			// 
			// toolTip1
			// 
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			// 
			// txbEndCodeDelim
			// 
			resources.ApplyResources(this.txbEndCodeDelim, "txbEndCodeDelim");
            this.txbEndCodeDelim.Name = "txbEndCodeDelim";
            this.txbEndCodeDelim.ShortcutsEnabled = false;
            this.toolTip1.SetToolTip(this.txbEndCodeDelim, resources.GetString("txbEndCodeDelim.ToolTip"));
            this.txbEndCodeDelim.Leave += new System.EventHandler(this.txbEndCodeDelim_Leave);
			// 
			// txbBgnCodeDelim
			// 
			resources.ApplyResources(this.txbBgnCodeDelim, "txbBgnCodeDelim");
            this.txbBgnCodeDelim.Name = "txbBgnCodeDelim";
            this.toolTip1.SetToolTip(this.txbBgnCodeDelim, resources.GetString("txbBgnCodeDelim.ToolTip"));
            this.txbBgnCodeDelim.Leave += new System.EventHandler(this.txbBgnCodeDelim_Leave);
			// 
			// btnNew
			// 
			resources.ApplyResources(this.btnNew, "btnNew");
			this.btnNew.Name = "btnNew";
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnEdit
			// 
			resources.ApplyResources(this.btnEdit, "btnEdit");
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// tabPquery
			// 
			this.tabPquery.Controls.Add(this.tableLayoutPanel2);
			resources.ApplyResources(this.tabPquery, "tabPquery");
			this.tabPquery.Name = "tabPquery";
			this.tabPquery.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.dtgvPollingCodes, 0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// dtgvPollingCodes
			// 
			this.dtgvPollingCodes.AllowUserToAddRows = false;
			this.dtgvPollingCodes.AllowUserToDeleteRows = false;
			this.dtgvPollingCodes.AllowUserToResizeRows = false;
			this.dtgvPollingCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dtgvPollingCodes.ColumnHeadersVisible = false;
			this.dtgvPollingCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2});
			resources.ApplyResources(this.dtgvPollingCodes, "dtgvPollingCodes");
			this.dtgvPollingCodes.MultiSelect = false;
			this.dtgvPollingCodes.Name = "dtgvPollingCodes";
			this.dtgvPollingCodes.RowHeadersVisible = false;
			this.dtgvPollingCodes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dtgvPollingCodes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgvPollingCodes_CellDoubleClick);
			this.dtgvPollingCodes.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRequestCodes_RowEnter);
			this.dtgvPollingCodes.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvRequestCodes_RowsRemoved);
			this.dtgvPollingCodes.SelectionChanged += new System.EventHandler(this.dgvRequestCodes_SelectionChanged);
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.dtgvFeedbackCodes, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// dtgvFeedbackCodes
			// 
			this.dtgvFeedbackCodes.AllowUserToAddRows = false;
			this.dtgvFeedbackCodes.AllowUserToDeleteRows = false;
			this.dtgvFeedbackCodes.AllowUserToResizeRows = false;
			this.dtgvFeedbackCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dtgvFeedbackCodes.ColumnHeadersVisible = false;
			this.dtgvFeedbackCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodeName});
			resources.ApplyResources(this.dtgvFeedbackCodes, "dtgvFeedbackCodes");
			this.dtgvFeedbackCodes.MultiSelect = false;
			this.dtgvFeedbackCodes.Name = "dtgvFeedbackCodes";
			this.dtgvFeedbackCodes.RowHeadersVisible = false;
			this.dtgvFeedbackCodes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dtgvFeedbackCodes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgvFeedbackCodes_CellDoubleClick);
			this.dtgvFeedbackCodes.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFeedbackCodes_RowEnter);
			this.dtgvFeedbackCodes.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvFeedbackCodes_RowsRemoved);
			this.dtgvFeedbackCodes.SelectionChanged += new System.EventHandler(this.dgvFeedbackCodes_SelectionChanged);
			// 
			// CodeName
			// 
			this.CodeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.CodeName, "CodeName");
			this.CodeName.Name = "CodeName";
			this.CodeName.ReadOnly = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txbBgnCodeDelim);
			this.panel1.Controls.Add(this.label24);
			this.panel1.Controls.Add(this.txbEndCodeDelim);
			this.panel1.Controls.Add(this.label18);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// label24
			// 
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// tabSerialCodes
			// 
			this.tabSerialCodes.Controls.Add(this.tabPage1);
			this.tabSerialCodes.Controls.Add(this.tabPquery);
			resources.ApplyResources(this.tabSerialCodes, "tabSerialCodes");
			this.tabSerialCodes.Name = "tabSerialCodes";
			this.tabSerialCodes.SelectedIndex = 0;
			// 
			// btnRemove
			// 
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btn_Remove_Click);
			// 
			// pnlMainContent
			// 
			this.pnlMainContent.Controls.Add(this.tabSerialCodes);
			this.pnlMainContent.Controls.Add(this.btnRemove);
			this.pnlMainContent.Controls.Add(this.btnNew);
			this.pnlMainContent.Controls.Add(this.btnEdit);
			resources.ApplyResources(this.pnlMainContent, "pnlMainContent");
			this.pnlMainContent.Name = "pnlMainContent";
			// 
			// okCancelPanel1
			// 
			resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
			this.okCancelPanel1.CancelVisible = false;
			this.okCancelPanel1.Name = "okCancelPanel1";
			// 
			// FrmReceiveCodes
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlMainContent);
			this.Controls.Add(this.okCancelPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmReceiveCodes";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmReceiveCodes_FormClosing);
			this.tabPquery.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtgvPollingCodes)).EndInit();
			this.tabPage1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtgvFeedbackCodes)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tabSerialCodes.ResumeLayout(false);
			this.pnlMainContent.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.ToolStripMenuItem zONEToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sOURCEToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem vOLUMEToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pOWERSTATEToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.TabPage tabPquery;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.DataGridView dtgvPollingCodes;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.DataGridView dtgvFeedbackCodes;
		private System.Windows.Forms.DataGridViewTextBoxColumn CodeName;
		private System.Windows.Forms.TabControl tabSerialCodes;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox txbEndCodeDelim;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox txbBgnCodeDelim;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlMainContent;
		nbtbase.usercontrols.OKCancelPanel okCancelPanel1;
	}
}
