using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.cardsoft;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.users;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace be.cyladex.prosoft.usercontrols
{
	/// <summary>
	/// Access control page: lists the groups and edits the access rules of the chosen group in the
	/// card reader dialog. Rules confirmed with OK are written to the table and SaveNeeded is
	/// raised; a cancelled dialog leaves the table as it was.
	/// </summary>
	public class AccessControl : UserControl
	{
		public event SaveNeededHandler SaveNeeded;

		private readonly FormMain _parent;
		private ListBox lstGroups;
		private Button btnEdit;

		public AccessControl(FormMain parent)
		{
			_parent = parent;
			InitializeComponent();
		}

		public void SetData(IList<Group> groups)
		{
			lstGroups.Items.Clear();
			foreach (var group in groups)
			{
				lstGroups.Items.Add(group);
			}
			btnEdit.Enabled = false;
		}

		private void lstGroups_SelectedIndexChanged(object sender, EventArgs e)
		{
			btnEdit.Enabled = lstGroups.SelectedItem is Group;
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (!(lstGroups.SelectedItem is Group group))
				return;

			var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
			AccessRuleList rules = group.getAccessRulesList(manager.DoipTable);
			using (var form = new FormCardSoft(_parent, rules, group))
			{
				if (form.ShowDialog(this) != DialogResult.OK)
					return;
			}

			// The group keeps the reader choice made in the dialog (no access, all readers, several
			// readers or one reader's key), which getAccessRulesList reads back. It is set before the
			// rules are written: the change clears the group's rules of its former choice.
			group.AccessRuleBehavior = rules.Count > 1 ? AccessRule.READER_MULTIPLE : rules[0].ReaderKey;
			manager.UpdateAccessRules(rules);
			SaveNeeded?.Invoke();
		}

		private void InitializeComponent()
		{
			this.lstGroups = new ListBox();
			this.btnEdit = new Button();
			this.SuspendLayout();
			// 
			// lstGroups
			// 
			this.lstGroups.Dock = DockStyle.Fill;
			this.lstGroups.IntegralHeight = false;
			this.lstGroups.Name = "lstGroups";
			this.lstGroups.TabIndex = 0;
			this.lstGroups.SelectedIndexChanged += new EventHandler(this.lstGroups_SelectedIndexChanged);
			this.lstGroups.DoubleClick += new EventHandler(this.btnEdit_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Dock = DockStyle.Bottom;
			this.btnEdit.Enabled = false;
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = "Edit access rules";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
			// 
			// AccessControl
			// 
			this.Controls.Add(this.lstGroups);
			this.Controls.Add(this.btnEdit);
			this.Name = "AccessControl";
			this.ResumeLayout(false);
		}
	}
}
