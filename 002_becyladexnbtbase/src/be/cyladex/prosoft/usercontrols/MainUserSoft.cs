/*
 * Shows a four-button navigation bar above a panel that holds one of four editor pages at a time,
 * and loads each page from the current workspace's DoipTable when its button is clicked. Init must
 * run before the control loads, because it builds the pages that OnLoad, the click handlers and
 * the refresh method use, and it relays every page's SaveNeeded through this control's own event.
 * The user-functions button is shown or hidden from GlbVar.EnableUserFunctions, read again on
 * load, on becoming visible, on a GlbVar change and on refresh. While the users-and-groups or
 * permissions page is shown, a PropertyChanged handler on the DoipTable reloads that page when its
 * table changes, and switching to another page detaches it.
 */
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.users;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using drawing = System.Drawing;

namespace be.cyladex.prosoft.usercontrols
{
    public partial class MainUserSoft : UserControl
    {
        private FormMain _parent;
        /// <summary>
        /// The four pages stay null until Init creates them; each is reused across every page
        /// switch and refresh.
        /// </summary>
        public UserTableManagement userTableManagement;
        public ProtectedItems protectedItems;
        public AccessControl accessControl;
        public UserFunctions userFunctions;
        /// <summary>
        /// Column indices in tblMain; column 3 is the one narrowed to zero when the user-functions
        /// button is hidden.
        /// </summary>
        private const int NAV_COLUMN_USER_FUNCTIONS = 2;
        private const int NAV_COLUMN_LAST_BUTTON = 3;
        /// <summary>
        /// Width of the last column as set in InitializeComponent (25 percent), kept so it can be
        /// restored after being set to 0.
        /// </summary>
        private readonly float _navButtonColumnWidth;
        /// <summary>
        /// The DoipTable this control listens to for GlbVar changes, or null while hidden; keeping
        /// the instance lets the handler be detached from that same table even after the workspace
        /// has moved to another one.
        /// </summary>
        private DoipTable _glbVarDoipTable;
        public MainUserSoft()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the column styles read here.
            _navButtonColumnWidth = tblMain.ColumnStyles[NAV_COLUMN_LAST_BUTTON].Width;
        }
        public void UpdateUserFunctionsVisibility()
        {
            // A missing workspace, manager, table or GlbVar anywhere in the chain counts as
            // disabled.
            bool enabled = ProsoftWorkspaceContext.Current?.DoipTableManager?.DoipTable?.GlbVar?.EnableUserFunctions ?? false;
            tblMain.SuspendLayout();
            btnNavUserFunctions.Visible = enabled;
            // When disabled, the permissions button moves into column 2 and the hidden button
            // takes the last column, so no empty gap is left between visible buttons.
            if (enabled)
            {
                tblMain.SetColumn(btnNavUserFunctions, NAV_COLUMN_USER_FUNCTIONS);
                tblMain.SetColumn(btnNavPermissons, NAV_COLUMN_LAST_BUTTON);
            }
            else
            {
                tblMain.SetColumn(btnNavPermissons, NAV_COLUMN_USER_FUNCTIONS);
                tblMain.SetColumn(btnNavUserFunctions, NAV_COLUMN_LAST_BUTTON);
            }
            // The percent columns share the width by their relative weights: enabled gives
            // 25/25/25/25, so each button gets a quarter; disabled gives 25/25/25/0, so each of
            // the three visible buttons gets a third.
            tblMain.ColumnStyles[NAV_COLUMN_LAST_BUTTON].Width = enabled ? _navButtonColumnWidth : 0f;
            // Resuming with true applies both column moves and the width change in one layout
            // pass.
            tblMain.ResumeLayout(true);
            // If the now-hidden page is on screen, fall back to users and groups; the null test
            // covers calls made before Init.
            if (!enabled && userFunctions is not null && pnlMain.Controls.Contains(userFunctions))
                btnNavUsersAndGroups_Click(this, EventArgs.Empty);
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            var newTable = ProsoftWorkspaceContext.Current?.DoipTableManager?.DoipTable;
            // Detaching before attaching keeps the handler on at most one table, and never twice
            // on the same one.
            if (_glbVarDoipTable is not null)
                _glbVarDoipTable.PropertyChanged -= GlbVar_DoipTable_PropertyChanged;
            // While hidden no table is watched, so GlbVar changes are picked up by the update at
            // the next show.
            _glbVarDoipTable = Visible ? newTable : null;
            if (_glbVarDoipTable is not null)
                _glbVarDoipTable.PropertyChanged += GlbVar_DoipTable_PropertyChanged;
            if (Visible)
                UpdateUserFunctionsVisibility();
        }
        private void GlbVar_DoipTable_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to any other property are ignored.
            if (e.PropertyName != "GlbVar")
                return;

            // BeginInvoke queues the update on the control's UI thread, so the event may be raised
            // from any thread and the layout work runs after this handler returns.
            BeginInvoke(new Action(UpdateUserFunctionsVisibility));
        }
        /// <summary>
        /// Builds each page once, docked to fill pnlMain, and routes its SaveNeeded through
        /// executeSaveNeeded; the access-control and user-functions pages also receive the parent
        /// form.
        /// </summary>
        public void Init(FormMain parent)
        {
            _parent = parent;
            userTableManagement = new UserTableManagement();
            userTableManagement.Dock = DockStyle.Fill;
            userTableManagement.SaveNeeded += new SaveNeededHandler(executeSaveNeeded);
            protectedItems = new ProtectedItems();
            protectedItems.Dock = DockStyle.Fill;
            protectedItems.SaveNeeded += new SaveNeededHandler(executeSaveNeeded);
            accessControl = new AccessControl(parent);
            accessControl.Dock = DockStyle.Fill;
            accessControl.SaveNeeded += new SaveNeededHandler(executeSaveNeeded);
            userFunctions = new UserFunctions(parent);
            userFunctions.Dock = DockStyle.Fill;
            userFunctions.SaveNeeded += new SaveNeededHandler(executeSaveNeeded);
        }

        public event SaveNeededHandler SaveNeeded;

        /// <summary>
        /// Forwards a page's SaveNeeded to this control's subscribers; with none attached it does
        /// nothing.
        /// </summary>
        private void executeSaveNeeded()
        {
            if (SaveNeeded != null)
            {
                SaveNeeded();
            }
        }

        /// <summary>
        /// Marks this button selected (bold, GradientInactiveCaption) and the others unselected
        /// (regular, ControlLight, ActiveBorder); its own border keeps whatever hover or OnLoad
        /// set, and MouseLeave leaves it that way while the page is shown.
        /// </summary>
        private void btnNavUsersAndGroups_Click(object sender, EventArgs e)
        {
            btnAccessControl.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
            btnNavUserFunctions.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
            btnNavPermissons.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
            btnNavUsersAndGroups.Font = new drawing.Font(btnNavUsersAndGroups.Font.Name, btnNavUsersAndGroups.Font.Size, drawing.FontStyle.Bold);
            btnAccessControl.Font = new drawing.Font(btnAccessControl.Font.Name, btnAccessControl.Font.Size, drawing.FontStyle.Regular);
            btnNavPermissons.Font = new drawing.Font(btnNavPermissons.Font.Name, btnNavPermissons.Font.Size, drawing.FontStyle.Regular);
            btnNavUserFunctions.Font = new drawing.Font(btnNavUserFunctions.Font.Name, btnNavUserFunctions.Font.Size, drawing.FontStyle.Regular);
            btnNavUsersAndGroups.BackColor = drawing.SystemColors.GradientInactiveCaption;
            btnAccessControl.BackColor = drawing.SystemColors.ControlLight;
            btnNavPermissons.BackColor = drawing.SystemColors.ControlLight;
            btnNavUserFunctions.BackColor = drawing.SystemColors.ControlLight;
            // Passes every group and every user without filtering, unlike the access-control and
            // user-functions pages.
            userTableManagement.SetData(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Groups.Values, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Users.Values.ToList());
            pnlMain.Controls.Clear();
            pnlMain.Padding = new Padding(10, 3, 3, 0);
            pnlMain.Controls.Add(userTableManagement);
            // Removing before adding leaves exactly one UserTable subscription however often the
            // button is clicked; the permissions handler is dropped because that page is no longer
            // shown.
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.PropertyChanged -= UserTable_DoipTable_PropertyChanged;
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.PropertyChanged += UserTable_DoipTable_PropertyChanged;
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.PropertyChanged -= Permission_DoipTable_PropertyChanged;
        }
        /// <summary>
        /// Same selection styling as the other buttons, for the access-control page.
        /// </summary>
        private void btnAccessControl_Click(object sender, EventArgs e)
        {
            btnNavUsersAndGroups.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
            btnNavPermissons.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
            btnNavUserFunctions.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
            btnNavUsersAndGroups.Font = new drawing.Font(btnNavUsersAndGroups.Font.Name, btnNavUsersAndGroups.Font.Size, drawing.FontStyle.Regular);
            btnNavUserFunctions.Font = new drawing.Font(btnNavUserFunctions.Font.Name, btnNavUserFunctions.Font.Size, drawing.FontStyle.Regular);
            btnAccessControl.Font = new drawing.Font(btnAccessControl.Font.Name, btnAccessControl.Font.Size, drawing.FontStyle.Bold);
            btnNavPermissons.Font = new drawing.Font(btnNavPermissons.Font.Name, btnNavPermissons.Font.Size, drawing.FontStyle.Regular);
            btnNavUsersAndGroups.BackColor = drawing.SystemColors.ControlLight;
            btnNavPermissons.BackColor = drawing.SystemColors.ControlLight;
            btnNavUserFunctions.BackColor = drawing.SystemColors.ControlLight;
            btnAccessControl.BackColor = drawing.SystemColors.GradientInactiveCaption;
            pnlMain.Controls.Clear();
            // Only groups whose Address.mNr is not 0 are passed to the page.
            accessControl.SetData(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Groups.Values.Where(x => x.Address.mNr != 0).ToList());
            // This page and user functions use no padding; users and groups and permissions use
            // 10, 3, 3, 0.
            pnlMain.Padding = new Padding(0, 0, 0, 0);
            pnlMain.Controls.Add(accessControl);
            // This page has no live reload, so both table handlers are detached.
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.PropertyChanged -= UserTable_DoipTable_PropertyChanged;
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.PropertyChanged -= Permission_DoipTable_PropertyChanged;
        }
        private void btnNavPermissons_Click(object sender, EventArgs e)
        {
            btnNavUsersAndGroups.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
            btnAccessControl.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
            btnNavUserFunctions.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
            btnNavUsersAndGroups.Font = new drawing.Font(btnNavUsersAndGroups.Font.Name, btnNavUsersAndGroups.Font.Size, drawing.FontStyle.Regular);
            btnNavUserFunctions.Font = new drawing.Font(btnNavUserFunctions.Font.Name, btnNavUserFunctions.Font.Size, drawing.FontStyle.Regular);
            btnAccessControl.Font = new drawing.Font(btnAccessControl.Font.Name, btnAccessControl.Font.Size, drawing.FontStyle.Regular);
            btnNavPermissons.Font = new drawing.Font(btnNavPermissons.Font.Name, btnNavPermissons.Font.Size, drawing.FontStyle.Bold);
            btnNavUsersAndGroups.BackColor = drawing.SystemColors.ControlLight;
            btnAccessControl.BackColor = drawing.SystemColors.ControlLight;
            btnNavUserFunctions.BackColor = drawing.SystemColors.ControlLight;
            btnNavPermissons.BackColor = drawing.SystemColors.GradientInactiveCaption;
            pnlMain.Controls.Clear();
            // The page is loaded from the table's permission rules of protected items.
            protectedItems.SetData(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetPermissionRulesOfProtectedItems());
            pnlMain.Padding = new Padding(10, 3, 3, 0);
            pnlMain.Controls.Add(protectedItems);
            // Remove then add, as for the UserTable handler, so only one Permission subscription
            // remains.
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.PropertyChanged -= UserTable_DoipTable_PropertyChanged;
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.PropertyChanged -= Permission_DoipTable_PropertyChanged;
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.PropertyChanged += Permission_DoipTable_PropertyChanged;
        }
        /// <summary>
        /// Data is loaded before any styling or panel change, so if SetData throws, the previous
        /// page and button styles stay as they were.
        /// </summary>
        private void btnNavUserFunctions_Click(object sender, EventArgs e)
        {
            // Users whose Address.mNr is not 0, plus the values of the ACCESS_CONTROL function
            // list fetched as TTAccessControl with false as second argument.
            userFunctions.SetData(
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Users.Values.Where(x => x.Address.mNr != 0).ToList(),
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTAccessControl>(Functions.ACCESS_CONTROL, false).Select(x => x.Value).ToList()
            );
            btnNavUsersAndGroups.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
            btnAccessControl.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
            btnNavPermissons.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
            btnNavPermissons.Font = new drawing.Font(btnNavPermissons.Font.Name, btnNavPermissons.Font.Size, drawing.FontStyle.Regular);
            btnNavUsersAndGroups.Font = new drawing.Font(btnNavUsersAndGroups.Font.Name, btnNavUsersAndGroups.Font.Size, drawing.FontStyle.Regular);
            btnAccessControl.Font = new drawing.Font(btnAccessControl.Font.Name, btnAccessControl.Font.Size, drawing.FontStyle.Regular);
            btnNavUserFunctions.Font = new drawing.Font(btnNavUserFunctions.Font.Name, btnNavUserFunctions.Font.Size, drawing.FontStyle.Bold);
            btnNavUsersAndGroups.BackColor = drawing.SystemColors.ControlLight;
            btnAccessControl.BackColor = drawing.SystemColors.ControlLight;
            btnNavPermissons.BackColor = drawing.SystemColors.ControlLight;
            btnNavUserFunctions.BackColor = drawing.SystemColors.GradientInactiveCaption;
            pnlMain.Controls.Clear();
            pnlMain.Padding = new Padding(0, 0, 0, 0);
            pnlMain.Controls.Add(userFunctions);
            // Like access control, this page has no live reload.
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.PropertyChanged -= UserTable_DoipTable_PropertyChanged;
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.PropertyChanged -= Permission_DoipTable_PropertyChanged;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs first so the button columns are settled before the default page is opened.
            UpdateUserFunctionsVisibility();
            // Without a workspace no page is opened, since the click handler reads
            // ProsoftWorkspaceContext.Current without a null check.
            if (ProsoftWorkspaceContext.Current != null)
            {
                // The Highlight border is set here because this selection comes from code rather
                // than from a hover.
                btnNavUsersAndGroups.FlatAppearance.BorderColor = drawing.SystemColors.Highlight;
                btnNavUsersAndGroups.Focus();
                btnNavUsersAndGroups_Click(this, EventArgs.Empty);
            }
        }
        private void Permission_DoipTable_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The name is compared exactly as written, "PermmissionsTable".
            if (e.PropertyName != "PermmissionsTable")
                return;

            // The table is read when the queued action runs on the UI thread, not when the event
            // was raised.
            BeginInvoke(new Action(() =>
            {
                protectedItems.SetData(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetPermissionRulesOfProtectedItems());
            }));
        }
        private void UserTable_DoipTable_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a UserTable change reloads the users-and-groups page; the action is queued like
            // the permissions one.
            if (e.PropertyName != "UserTable")
                return;

            BeginInvoke(new Action(() =>
            {
                userTableManagement.SetData(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Groups.Values, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Users.Values.ToList());
            }));
        }

        /// <summary>
        /// Queues five actions that run in this order on the UI thread: the visibility update, then
        /// a reload of every page, including pages not currently shown.
        /// </summary>
        public void RefreshUsersGroupsAndPermissionsAndAccesControl()
        {
            // If user functions has just been disabled while its page is shown, this first action
            // switches to users and groups before the reloads run.
            BeginInvoke(new Action(UpdateUserFunctionsVisibility));

            BeginInvoke(new Action(() =>
            {
                protectedItems.SetData(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetPermissionRulesOfProtectedItems());
            }));
            BeginInvoke(new Action(() =>
            {
                userTableManagement.SetData(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Groups.Values, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Users.Values.ToList());
            }));
            BeginInvoke(new Action(() =>
            {
                accessControl.SetData(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Groups.Values.Where(x => x.Address.mNr != 0).ToList());
            }));
            BeginInvoke(new Action(() =>
            {
                userFunctions.SetData(
                    ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Users.Values.Where(x => x.Address.mNr != 0).ToList(),
                    ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTAccessControl>(Functions.ACCESS_CONTROL, false).Select(x => x.Value).ToList());
            }));
        }
        /// <summary>
        /// Hovering outlines the button with Highlight; the matching MouseLeave restores
        /// ActiveBorder.
        /// </summary>
        private void btnNavUsersAndGroups_MouseHover(object sender, EventArgs e)
        {
            btnNavUsersAndGroups.FlatAppearance.BorderColor = drawing.SystemColors.Highlight;
        }

        private void btnAccessControl_MouseHover(object sender, EventArgs e)
        {
            btnAccessControl.FlatAppearance.BorderColor = drawing.SystemColors.Highlight;
        }

        private void btnNavPermissons_MouseHover(object sender, EventArgs e)
        {
            btnNavPermissons.FlatAppearance.BorderColor = drawing.SystemColors.Highlight;
        }

        /// <summary>
        /// Returns early while this button's page is in pnlMain, so the selected button stays
        /// outlined after the pointer leaves.
        /// </summary>
        private void btnNavUsersAndGroups_MouseLeave(object sender, EventArgs e)
        {
            if (pnlMain.Controls.Contains(userTableManagement)) { return; }
            btnNavUsersAndGroups.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
        }

        private void btnAccessControl_MouseLeave(object sender, EventArgs e)
        {
            if (pnlMain.Controls.Contains(accessControl)) { return; }
            btnAccessControl.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
        }

        private void btnNavPermissons_MouseLeave(object sender, EventArgs e)
        {
            if (pnlMain.Controls.Contains(protectedItems)) { return; }
            btnNavPermissons.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
        }

        private void btnNavUserFunctions_MouseHover(object sender, EventArgs e)
        {
            btnNavUserFunctions.FlatAppearance.BorderColor = drawing.SystemColors.Highlight;
        }

        /// <summary>
        /// Same rule for user functions: the outline stays while its page is shown.
        /// </summary>
        private void btnNavUserFunctions_MouseLeave(object sender, EventArgs e)
        {
            if (pnlMain.Controls.Contains(userFunctions)) { return; }
            btnNavUserFunctions.FlatAppearance.BorderColor = drawing.SystemColors.ActiveBorder;
        }
    }
}
