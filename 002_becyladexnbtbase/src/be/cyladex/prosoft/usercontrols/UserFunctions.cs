/*
 * Shows a list of users and, for the selected user, one grid row per access control with a flag
 * for whether that user has a conditional function there. Picking a row loads its function into
 * the selector, and changing the selector writes the function back into that access control's user
 * items and raises SaveNeeded. SetData must run before a user is selected, because the selection
 * handler walks the access-control list it stores. A dictionary ties each grid row's view model to
 * the access control it came from, so edits reach the right access control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


using be.cyladex.nbtbase;
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

using global::be.cyladex.nbtbase.Classes;

using global::be.cyladex.nbtbase.WorkspaceContext;

using global::be.cyladex.nbtfile.users;

using global::be.cyladex.prosoft.forms.ViewModels;

using global::be.cyladex.prosoft.usercontrols.ViewModels;

using TTDevice = be.cyladex.nbtfile.doip.TTDevice;

namespace be.cyladex.prosoft.usercontrols
{
    public partial class UserFunctions : UserControl
    {
        public UserFunctions()
        {
            InitializeComponent();
            // The page binds its user list and reader grid in its own context, as a user control
            // does once asked for one: Mono tells no bound child when the page is later put on a
            // parent that already has a context, so the lists would stay unbound and empty.
            BindingContext = new BindingContext();
            fncSelector.setParentFnc(58);

            fncSelector.New_Button_Clicked += fncSelector_New_Button_Clicked;
            fncSelector.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;
        }
        private IList<TTAccessControl> _accessControls; 


        public event SaveNeededHandler SaveNeeded;
        private FormMain _parent;

        /// <summary>
        /// Only this constructor sets the parent form; with the parameterless one the New and Edit
        /// buttons do nothing.
        /// </summary>
        public UserFunctions(FormMain parent) : this()
        {
            _parent = parent;
        }

        /// <summary>
        /// Returns null when there is no parent form, since the list dialog needs one as its owner.
        /// </summary>
        TTDevice fncSelector_New_Button_Clicked(FncSelector sender)
        {
            if (_parent == null) return null;
            return FunctionSelectorButtonHandler.Handle_New_Press(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, new FormList(_parent, 0), sender.GetTTFncSet().mFnc, null);
        }

        TTDevice fncSelector_Edit_Button_Clicked(FncSelector sender)
        {
            if (_parent == null) return null;
            var fnc = sender.GetTTFncSet();

            return FunctionSelectorButtonHandler.TryHandle_Edit_Press(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, new FormList(_parent, 0), fnc.mFnc, fnc.Load, fnc.Centrale);
        }

        /// <summary>
        /// Replaces the user list on each call; the access-control list is kept by reference, so
        /// later edits change the caller's objects.
        /// </summary>
        public void SetData(List<User> user, IList<TTAccessControl> accessControls)
        {
            fncSelector.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);

            _accessControls = accessControls;
            // Clearing first stops repeated calls from piling up duplicate users.
            userGroupViewBindingSource.Clear();
            
            foreach (var nbt in user.Select(x=>new UserGroupView(x.Name, x)).ToList())
            {
                userGroupViewBindingSource.Add(nbt);
            }

        }

        /// <summary>
        /// Filled only for the currently selected user and cleared on every selection change.
        /// </summary>
        private readonly Dictionary<UserFunctionViewModel, TTAccessControl> _viewModelAccessControls = new Dictionary<UserFunctionViewModel, TTAccessControl>();


        private void lbUsers_SelectedValueChanged(object sender, EventArgs e)
        {
            // Reset runs before the null check so that clearing the selection leaves an empty grid
            // and name box.
            userFunctionViewModelBindingSource.Clear();
            _viewModelAccessControls.Clear();

            txtName.Text = "";

            if (lbUsers.SelectedItem == null) return;

            var userGroupView = lbUsers.SelectedItem as UserGroupView;
            txtName.Text = userGroupView.Title;

            foreach (var x in _accessControls)
            {
                // A user without a stored item gets a fresh one that is not yet added to the
                // access control; it is only added once a function with a device is chosen.
                var item = x.UserFunctionItems.FirstOrDefault(x1 => x1.UserId.Equals(userGroupView.Model.Address));
                if (item == null) item = new TTAccessControl.UserFunctionItem(userGroupView.Model.Address);

                // The row label is the bus address and name of the input interface that owns the
                // access control.
                var owner = DoipTableEx.GetOwnerInterface<InputInterface>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, x.Address).Item2;
                var view = $"{owner.BusAddress} {owner.Name}";

                var uvm = new UserFunctionViewModel(view, item.Function.HasDevice(), item, true);
                _viewModelAccessControls[uvm] = x;

                userFunctionViewModelBindingSource.Add(uvm);
                
            }

        }

        private void dgrAccessControls_SelectionChanged(object sender, EventArgs e)
        {
            // Runs with no selected row while the grid is being cleared or refilled, so it returns
            // early.
            if (dgrAccessControls.SelectedRows.Count == 0) return;

            var userFunctionViewModel = (UserFunctionViewModel) dgrAccessControls.SelectedRows[0].DataBoundItem;

            var ttFnc = ((TTAccessControl.UserFunctionItem) userFunctionViewModel.ModelState).Function;

            fncSelector.setFncSet(ttFnc, -1, true, false);
        }

        private void fncSelector_Changed(FncSelector sender)
        {            if (dgrAccessControls.SelectedRows.Count == 0) return;

            var userFunctionViewModel = dgrAccessControls.SelectedRows[0].DataBoundItem as UserFunctionViewModel;
            if (userFunctionViewModel == null) return;

            // Rows not built for the current user selection have no entry and are ignored.
            if (!_viewModelAccessControls.TryGetValue(userFunctionViewModel, out var accessControl)) return;

            var ufi = (TTAccessControl.UserFunctionItem)userFunctionViewModel.ModelState;

            var selectedFnc = sender.GetTTFncSet();

            ufi.Function = selectedFnc;

            userFunctionViewModel.HasUerFunction = selectedFnc.HasDevice();

            // Keeps the access control's list holding only items that have a device: choosing a
            // device adds the item once, and clearing it removes the item again.
            if(userFunctionViewModel.HasUerFunction)
            {
                if (!accessControl.UserFunctionItems.Contains(ufi)) accessControl.UserFunctionItems.Add(ufi);
            }
            else
            {
                if(accessControl.UserFunctionItems.Contains(ufi))accessControl.UserFunctionItems.Remove(ufi);
            }

            // Raised after every accepted change, even if the same function is chosen again.
            SaveNeeded?.Invoke();
        }
    }
}
