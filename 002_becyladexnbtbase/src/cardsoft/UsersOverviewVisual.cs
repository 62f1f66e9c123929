/*
 * Shows a DoipTable's users and groups in two read-only grids inside a split container and, when
 * both panes are visible, highlights related rows across them. SetData binds the grids to the
 * table's user model and clears any selection. SetLayout decides which panes show and turns on the
 * advanced view only when both do. Selecting a user highlights, in yellow, the group rows whose
 * group id equals that user's group id; selecting a group highlights the user rows whose group id
 * equals that group's id.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.users;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.cardsoft
{
	public class UsersOverviewVisual : UserControl
	{
		private DoipTable mDoipTable;
		private FormMain frmMain;
		private UserTableModel mTableModel;
		private bool mAdvancedView;

		private System.ComponentModel.IContainer components = null;
		private DataGridView dataGridView1;
		private BindingSource userModelBindingSource;
		private SplitContainer splitContainer1;
		private DataGridView dataGridView2;
		private BindingSource groupModelBindingSource;
		private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private DataGridViewImageColumn AccessDefined;
		private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;

		#region Constructors
		public UsersOverviewVisual()
            : base()
        {
            this.InitializeComponent();
        }
		#endregion
		#region Methods
		public void SetData(DoipTable table, FormMain parent)
		{
			this.mDoipTable = table;
			this.frmMain = parent;
			this.mTableModel = table.UserTable.getModel();

			this.dataGridView1.DataSource = this.mTableModel.Users;
			this.dataGridView2.DataSource = this.mTableModel.Groups;

			// Clearing CurrentCell leaves no row selected after rebinding. SetLayout must still be
			// called to turn on cross-highlighting, because mAdvancedView starts false.
			this.dataGridView1.CurrentCell = null;
			this.dataGridView2.CurrentCell = null;

			this.HighLightRowsWithId(this.dataGridView1, null);
			this.HighLightRowsWithId(this.dataGridView2, null);
		}

		public void SetLayout(bool showUsers, bool showGroups)
		{
			// If both flags are false, the call returns without changing anything, so this method
			// never collapses both panes.
			if (!showGroups && !showUsers) return;

			this.splitContainer1.Panel1Collapsed = !showUsers;
			this.splitContainer1.Panel2Collapsed = !showGroups;

			this.mAdvancedView = (showUsers && showGroups);
			// Column 1 is the AccessDefined image column, added second in InitializeComponent; it
			// is shown only in the advanced view.
			this.dataGridView1.Columns[1].Visible = this.mAdvancedView;
			
			if (!this.mAdvancedView) //erase highlight
			{
				this.HighLightRowsWithId(dataGridView1, null);
				this.HighLightRowsWithId(dataGridView2, null);
			}
		}
		#endregion
		#region Eventhandling

		private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0) return;
			UserGroupModelBase mod = (UserGroupModelBase)((DataGridView)sender).Rows[e.RowIndex].DataBoundItem;
		}
		/// <summary>
		/// Clearing the current cell on leave means no row stays selected in a grid that has lost
		/// focus.
		/// </summary>
		private void dataGridView_Leave(object sender, EventArgs e)
		{
			((DataGridView)sender).CurrentCell = null;
		}
		/// <summary>
		/// Entering a grid clears that grid's own highlight.
		/// </summary>
		private void dataGridView_Enter(object sender, EventArgs e)
		{
			this.HighLightRowsWithId((DataGridView)sender, null);
		}

		/// <summary>
		/// The highlight follows the current cell's row. With no current cell, adr stays null and
		/// the other grid's highlight is cleared.
		/// </summary>
		private void dataGridView1_SelectionChanged(object sender, EventArgs e)
		{
			TTAdres adr = null;
			if (this.dataGridView1.CurrentCell != null)
				adr = ((UserModel)this.dataGridView1.Rows[this.dataGridView1.CurrentCell.RowIndex].DataBoundItem).GetGroupId();
			HighLightRowsWithId(this.dataGridView2, adr);

		}
		private void dataGridView2_SelectionChanged(object sender, EventArgs e)
		{
			TTAdres adr = null;
			if (this.dataGridView2.CurrentCell != null)
				adr = ((GroupModel)this.dataGridView2.Rows[this.dataGridView2.CurrentCell.RowIndex].DataBoundItem).GetId();
			HighLightRowsWithId(this.dataGridView1, adr);
		}
		/// <summary>
		/// Outside the advanced view, id is forced to null, which callers also pass to clear
		/// highlighting. Every row that does not match id is reset to the window color, so each
		/// call repaints the whole grid.
		/// </summary>
		private void HighLightRowsWithId(DataGridView dtgv, TTAdres id)
		{
			if (!this.mAdvancedView)
				id = null;
			
			foreach (DataGridViewRow row in dtgv.Rows)
			{
				if (((UserGroupModelBase)row.DataBoundItem).GetGroupId().Equals(id))
				{
					row.DefaultCellStyle.BackColor = Color.Yellow;
				}
				else
				{
					row.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
				}
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsersOverviewVisual));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			this.splitContainer1 = new SplitContainer();
			this.dataGridView1 = new DataGridView();
			this.userModelBindingSource = new BindingSource(this.components);
			this.dataGridView2 = new DataGridView();
			this.groupModelBindingSource = new BindingSource(this.components);
			this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.AccessDefined = new DataGridViewImageColumn();
			this.nameDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)this.splitContainer1).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.userModelBindingSource).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dataGridView2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.groupModelBindingSource).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
			resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
			this.splitContainer1.Panel2.Controls.Add(this.dataGridView2);
			resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeColumns = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.AutoGenerateColumns = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
				this.nameDataGridViewTextBoxColumn,
				this.AccessDefined});
			this.dataGridView1.DataSource = this.userModelBindingSource;
			resources.ApplyResources(this.dataGridView1, "dataGridView1");
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
			this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
			this.dataGridView1.Enter += new EventHandler(this.dataGridView_Enter);
			this.dataGridView1.Leave += new EventHandler(this.dataGridView_Leave);
			// 
			// userModelBindingSource
			// 
			this.userModelBindingSource.DataSource = typeof(UserModel);
			// 
			// dataGridView2
			// 
			this.dataGridView2.AllowUserToAddRows = false;
			this.dataGridView2.AllowUserToDeleteRows = false;
			this.dataGridView2.AllowUserToResizeColumns = false;
			this.dataGridView2.AllowUserToResizeRows = false;
			this.dataGridView2.AutoGenerateColumns = false;
			this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
				this.nameDataGridViewTextBoxColumn1});
			this.dataGridView2.DataSource = this.groupModelBindingSource;
			resources.ApplyResources(this.dataGridView2, "dataGridView2");
			this.dataGridView2.MultiSelect = false;
			this.dataGridView2.Name = "dataGridView2";
			this.dataGridView2.ReadOnly = true;
			this.dataGridView2.RowHeadersVisible = false;
			this.dataGridView2.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
			this.dataGridView2.SelectionChanged += new EventHandler(this.dataGridView2_SelectionChanged);
			this.dataGridView2.Enter += new EventHandler(this.dataGridView_Enter);
			this.dataGridView2.Leave += new EventHandler(this.dataGridView_Leave);
			// 
			// groupModelBindingSource
			// 
			this.groupModelBindingSource.DataSource = typeof(GroupModel);
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			this.nameDataGridViewTextBoxColumn.ReadOnly = true;
			this.nameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// AccessDefined
			// 
			this.AccessDefined.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.AccessDefined.DataPropertyName = "AccessDefined";
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.NullValue = null;
			this.AccessDefined.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.AccessDefined, "AccessDefined");
			this.AccessDefined.Name = "AccessDefined";
			this.AccessDefined.ReadOnly = true;
			// 
			// nameDataGridViewTextBoxColumn1
			// 
			this.nameDataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
			resources.ApplyResources(this.nameDataGridViewTextBoxColumn1, "nameDataGridViewTextBoxColumn1");
			this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
			this.nameDataGridViewTextBoxColumn1.ReadOnly = true;
			this.nameDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// UsersOverviewVisual
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "UsersOverviewVisual";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.splitContainer1).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.userModelBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dataGridView2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.groupModelBindingSource).EndInit();
			this.ResumeLayout(false);
		}
	}
}
