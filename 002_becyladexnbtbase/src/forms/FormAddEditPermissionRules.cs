using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.users;
using be.cyladex.prosoft.forms.ViewModels;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Sets, for one protected item, which user groups may use it. Opened with the rules of an
    /// item it edits that item; opened without rules the item is picked first. Each group row is
    /// either allowed or denied; OK replaces the item's stored rules with one rule per group, and
    /// when editing sets the type of the rules it was handed, so the list showing them follows.
    /// </summary>
    public class FormAddEditPermissionRules : Form
    {
        private readonly FncSelector fncSelectorItem = new FncSelector();
        private readonly DataGridView dgrGroups = new DataGridView();
        private readonly Button btnOK = new Button { Text = "OK" };
        private readonly Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        private readonly BindingList<AddEditItemPermissionsView> _rows = new BindingList<AddEditItemPermissionsView>();
        private readonly IList<PermissionRule> _rules;

        /// <summary>
        /// The address of the protected item; null in add mode until an item is picked.
        /// </summary>
        public TTAdres Adres { get; private set; }

        public FormAddEditPermissionRules()
            : this(null)
        {
        }

        public FormAddEditPermissionRules(IList<PermissionRule> rules)
        {
            InitializeComponent();
            _rules = rules;
            var doipTable = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
            if (rules != null && rules.Count > 0)
            {
                // Editing: the item is fixed, so the selector is not shown.
                fncSelectorItem.Visible = false;
                Adres = rules[0].ComponentAddress;
                FillRows(doipTable.GetPermissionRulesOfItem(Adres)
                    .Where(x => doipTable.UserTable.Groups.ContainsKey(x.UserGroupId)));
            }
            else
            {
                fncSelectorItem.setTables(doipTable);
                fncSelectorItem.setFncSet(new TTFncSet());
                fncSelectorItem.Changed += FncSelectorItem_Changed;
                fncSelectorItem.New_Button_Clicked += fncSelectorItem_New_Button_Clicked;
            }
        }

        private void InitializeComponent()
        {
            Text = "Permissions";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            Width = 520;
            Height = 420;

            dgrGroups.Dock = DockStyle.Fill;
            dgrGroups.AutoGenerateColumns = false;
            dgrGroups.AllowUserToAddRows = false;
            dgrGroups.AllowUserToDeleteRows = false;
            dgrGroups.RowHeadersVisible = false;
            dgrGroups.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgrGroups.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(AddEditItemPermissionsView.GroupName), HeaderText = "Group", ReadOnly = true });
            dgrGroups.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = nameof(AddEditItemPermissionsView.IsAllowed), HeaderText = "Allow" });
            dgrGroups.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = nameof(AddEditItemPermissionsView.IsDenied), HeaderText = "Deny" });
            dgrGroups.DataSource = _rows;
            dgrGroups.CurrentCellDirtyStateChanged += DgrGroups_CurrentCellDirtyStateChanged;
            dgrGroups.CellValueChanged += DgrGroups_CellValueChanged;

            fncSelectorItem.Dock = DockStyle.Top;

            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);

            Controls.Add(dgrGroups);
            Controls.Add(fncSelectorItem);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            btnOK.Click += btnOK_Click;
        }

        private void FillRows(IEnumerable<PermissionRule> rules)
        {
            var doipTable = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
            _rows.Clear();
            // The no-group row (0, 249, 0) is left out: the table itself denies that group on each
            // item given a rule (DoipTableManager.PermissionRules_CollectionChanged), so an Allow
            // ticked for it would not be kept.
            foreach (var rule in rules.Where(x => x.UserGroupId.mNr != 0))
            {
                _rows.Add(rule.ToAddEditItemPermissionsView(doipTable));
            }
        }

        private TTDevice fncSelectorItem_New_Button_Clicked(FncSelector sender)
        {
            using (var list = new FormList(Application.OpenForms.OfType<FormMain>().FirstOrDefault(), 0))
                return be.cyladex.nbtbase.Classes.FunctionSelectorButtonHandler.Handle_New_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable,
                    list, sender.GetTTFncSet().mFnc, null);
        }

        private void FncSelectorItem_Changed(FncSelector sender)
        {
            var fncSet = fncSelectorItem.GetTTFncSet();
            Adres = fncSet?.GetSourceAdres();
            var doipTable = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
            if (Adres == null)
            {
                _rows.Clear();
                return;
            }
            FillRows(doipTable.GetPermissionRulesOfItem(Adres)
                .Where(x => doipTable.UserTable.Groups.ContainsKey(x.UserGroupId)));
        }

        /// <summary>
        /// Commits a checkbox click at once, so CellValueChanged follows the click.
        /// </summary>
        private void DgrGroups_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgrGroups.IsCurrentCellDirty)
            {
                dgrGroups.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// A group is either allowed or denied: ticking one box clears the other.
        /// </summary>
        private void DgrGroups_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _rows.Count)
            {
                return;
            }
            var row = _rows[e.RowIndex];
            if (e.ColumnIndex == 1 && row.IsAllowed)
            {
                row.IsDenied = false;
            }
            else if (e.ColumnIndex == 2 && row.IsDenied)
            {
                row.IsAllowed = false;
            }
            dgrGroups.InvalidateRow(e.RowIndex);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without an item there is nothing to store; the dialog stays open.
            if (Adres == null)
            {
                return;
            }
            var manager = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager;
            manager.RemovePermissionsOfItem(Adres);
            var rules = _rows
                .Select(x => _rules?.FirstOrDefault(r => r.UserGroupId.Equals(x.Model.UserGroupId)) ?? new PermissionRule(x.Model.UserGroupId, PermissionRule.Type.Denied, Adres))
                .ToList();
            // A group that is not allowed is denied.
            for (int i = 0; i < rules.Count; i++)
                rules[i].PermissionRuleType = _rows[i].IsAllowed ? PermissionRule.Type.Allow : PermissionRule.Type.Denied;
            manager.AddPermissionRules(rules);
            // The rules handed in take the type the table now holds for their group, the no-group
            // Deny the table adds or drops with the item's rules included.
            foreach (var rule in _rules ?? new PermissionRule[0])
                rule.PermissionRuleType = manager.DoipTable.GetPermissionRulesOfItem(Adres).First(x => x.UserGroupId.Equals(rule.UserGroupId)).PermissionRuleType;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
