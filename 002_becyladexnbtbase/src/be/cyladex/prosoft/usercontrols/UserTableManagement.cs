using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtfile.users;
using be.cyladex.prosoft.usercontrols.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace be.cyladex.prosoft.usercontrols
{
	/// <summary>
	/// Users and groups page: every group is a header row followed by the rows of its users. A click
	/// on a group row folds its users in or out. The e-mail address of a user can be edited in
	/// place; the change goes into the user and raises SaveNeeded.
	/// </summary>
	public class UserTableManagement : UserControl
	{
		public event SaveNeededHandler SaveNeeded;

		private DataGridView dgrUsers;
		private readonly BindingList<UserGroupRowView> _rows = new BindingList<UserGroupRowView>();

		public UserTableManagement()
		{
			InitializeComponent();
		}

		public void SetData(IEnumerable<Group> groups, List<User> users)
		{
			_rows.Clear();
			foreach (var group in groups.OrderBy(x => x.Address.mNr))
			{
				var groupRow = group.ToUserGroupRowView();
				_rows.Add(groupRow);
				foreach (var user in users.Where(x => group.Address.Equals(x.Group)).OrderBy(x => x.Address.mNr))
				{
					var userRow = user.ToUserGroupRowView();
					userRow.Parent = groupRow;
					_rows.Add(userRow);
				}
			}
			UpdateRowVisibility();
		}

		private void UpdateRowVisibility()
		{
			dgrUsers.CurrentCell = null;
			for (int i = 0; i < _rows.Count && i < dgrUsers.Rows.Count; i++)
			{
				dgrUsers.Rows[i].Visible = _rows[i].IsVisible;
				dgrUsers.Rows[i].ReadOnly = _rows[i].IsGroup;
				dgrUsers.Rows[i].DefaultCellStyle.Font = _rows[i].IsGroup ? new System.Drawing.Font(dgrUsers.Font, System.Drawing.FontStyle.Bold) : null;
			}
		}

		private void dgrUsers_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= _rows.Count || !_rows[e.RowIndex].IsGroup)
				return;

			_rows[e.RowIndex].IsExpanded = !_rows[e.RowIndex].IsExpanded;
			UpdateRowVisibility();
		}

		private void dgrUsers_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= _rows.Count)
				return;

			var row = _rows[e.RowIndex];
			if (row.Model is User user && user.EmailAddress != row.Email)
			{
				user.EmailAddress = row.Email;
				SaveNeeded?.Invoke();
			}
		}

		private static DataGridViewColumn TextColumn(string property, string header, bool readOnly)
		{
			return new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, ReadOnly = readOnly, AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells };
		}

		private static DataGridViewColumn CheckColumn(string property, string header)
		{
			return new DataGridViewCheckBoxColumn { DataPropertyName = property, HeaderText = header, ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells };
		}

		private void InitializeComponent()
		{
			this.dgrUsers = new DataGridView();
			((ISupportInitialize)(this.dgrUsers)).BeginInit();
			this.SuspendLayout();
			// 
			// dgrUsers
			// 
			this.dgrUsers.AllowUserToAddRows = false;
			this.dgrUsers.AllowUserToDeleteRows = false;
			this.dgrUsers.AutoGenerateColumns = false;
			this.dgrUsers.Dock = DockStyle.Fill;
			this.dgrUsers.Name = "dgrUsers";
			this.dgrUsers.RowHeadersVisible = false;
			this.dgrUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgrUsers.Columns.AddRange(new DataGridViewColumn[]
			{
				TextColumn(nameof(UserGroupRowView.Title), "Name", true),
				TextColumn(nameof(UserGroupRowView.Email), "E-mail", false),
				TextColumn(nameof(UserGroupRowView.Pincode), "Pincode", true),
				CheckColumn(nameof(UserGroupRowView.HasCloudConnection), "Cloud"),
				CheckColumn(nameof(UserGroupRowView.HasPorta), "Porta"),
				CheckColumn(nameof(UserGroupRowView.IsSystemIntegrator), "System integrator"),
				TextColumn(nameof(UserGroupRowView.Item1), "Item 1", true),
				TextColumn(nameof(UserGroupRowView.Item2), "Item 2", true)
			});
			this.dgrUsers.DataSource = this._rows;
			this.dgrUsers.CellClick += new DataGridViewCellEventHandler(this.dgrUsers_CellClick);
			this.dgrUsers.CellEndEdit += new DataGridViewCellEventHandler(this.dgrUsers_CellEndEdit);
			// 
			// UserTableManagement
			// 
			this.Controls.Add(this.dgrUsers);
			this.Name = "UserTableManagement";
			((ISupportInitialize)(this.dgrUsers)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
