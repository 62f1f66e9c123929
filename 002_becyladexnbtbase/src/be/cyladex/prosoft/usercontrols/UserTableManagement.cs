/*
 * The page keeps one flat BindingList in which each user row follows its group row and points to
 * it through Parent. The grid is bound to that list, so grid row i shows _rows[i]. Folding hides
 * grid rows instead of removing items: UpdateRowVisibility copies each item's IsVisible and group
 * styling onto its grid row. Every edit or add form goes through ShowEditForm, which rebuilds the
 * whole list from the user table after OK.
 */
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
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
	/// place; the change goes into the user and raises SaveNeeded. A double-click opens the user or
	/// group in its edit form, the context menu adds one; a saved form raises SaveNeeded.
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
			// Groups and users are ordered by address number; a user whose Group matches none of
			// the given groups gets no row.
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
			// The current cell is cleared first because a DataGridView refuses to hide the row
			// that holds the current cell.
			dgrUsers.CurrentCell = null;
			// Checking both counts keeps a mismatch between the list and the grid from indexing
			// past either one.
			for (int i = 0; i < _rows.Count && i < dgrUsers.Rows.Count; i++)
			{
				dgrUsers.Rows[i].Visible = _rows[i].IsVisible;
				dgrUsers.Rows[i].ReadOnly = _rows[i].IsGroup;
				// Group rows are bold and read-only; a new bold Font is created for every group
				// row on each call.
				dgrUsers.Rows[i].DefaultCellStyle.Font = _rows[i].IsGroup ? new System.Drawing.Font(dgrUsers.Font, System.Drawing.FontStyle.Bold) : null;
			}
		}

		private void dgrUsers_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Only group rows react; clicks on headers, on user rows or past the list are ignored.
			if (e.RowIndex < 0 || e.RowIndex >= _rows.Count || !_rows[e.RowIndex].IsGroup)
				return;

			// The grid is then refreshed from each row's IsVisible, which is how users of a folded
			// group are hidden.
			_rows[e.RowIndex].IsExpanded = !_rows[e.RowIndex].IsExpanded;
			UpdateRowVisibility();
		}

		private void dgrUsers_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= _rows.Count)
				return;

			var row = _rows[e.RowIndex];
			// The comparison keeps an edit that leaves the address unchanged from raising
			// SaveNeeded; null and an empty string count as different.
			if (row.Model is User user && user.EmailAddress != row.Email)
			{
				user.EmailAddress = row.Email;
				SaveNeeded?.Invoke();
			}
		}

		private void dgrUsers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= _rows.Count)
				return;

			// The duplicate checks of the user form run against the other users only.
			if (_rows[e.RowIndex].Model is Group group)
				ShowEditForm(new FormAddEditGroup(group));
			else if (_rows[e.RowIndex].Model is User user)
				ShowEditForm(new FormAddEditUser(user, Users().Where(x => x != user).ToList()));
		}

		/// <summary>
		/// A new user is checked against every existing user.
		/// </summary>
		private void mnuAddUser_Click(object sender, System.EventArgs e) => ShowEditForm(new FormAddEditUser(Users()));

		private void mnuAddGroup_Click(object sender, System.EventArgs e) => ShowEditForm(new FormAddEditGroup());

		/// <summary>
		/// Read from the live table on each call, so a form always sees the users as they stand
		/// now.
		/// </summary>
		private static List<User> Users() => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Users.Values.ToList();

		private void ShowEditForm(Form form)
		{
			// The using block disposes the form on both the OK and the cancel path; a cancelled
			// form changes nothing on the page.
			using (form)
				if (form.ShowDialog(this) != DialogResult.OK)
					return;
			// Adding to the user table raises no change, so the page reloads itself.
			SetData(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Groups.Values, Users());
			// Raised after the reload, so listeners see a page that already shows the change.
			SaveNeeded?.Invoke();
		}

		private static DataGridViewColumn TextColumn(string property, string header, bool readOnly)
		{
			return new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, ReadOnly = readOnly, AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells };
		}

		private static DataGridViewColumn CheckColumn(string property, string header)
		{
			// Check columns are always read-only; only the e-mail text column can be edited in
			// place.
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
				TextColumn(nameof(UserGroupRowView.Item1), "Access item 1", true),
				TextColumn(nameof(UserGroupRowView.Item2), "Access item 2", true)
			});
			this.dgrUsers.DataSource = this._rows;
			this.dgrUsers.CellClick += new DataGridViewCellEventHandler(this.dgrUsers_CellClick);
			this.dgrUsers.CellEndEdit += new DataGridViewCellEventHandler(this.dgrUsers_CellEndEdit);
			this.dgrUsers.CellDoubleClick += new DataGridViewCellEventHandler(this.dgrUsers_CellDoubleClick);
			this.dgrUsers.ContextMenuStrip = new ContextMenuStrip();
			this.dgrUsers.ContextMenuStrip.Items.Add("Add user", null, this.mnuAddUser_Click);
			this.dgrUsers.ContextMenuStrip.Items.Add("Add group", null, this.mnuAddGroup_Click);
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
