/*
 * A dialog that edits a group's card-reader access rules through an AccessRuleListVisual. The
 * custom constructor builds an AccessRuleListModel from the workspace table, the rule list and the
 * group. It then passes that model, with a GroupModel for the group, to the control. OK sets
 * DialogResult to OK; any other close makes FormClosing call RestoreModelState, so edits made in
 * the control are rolled back. New and Edit presses on function selectors are delegated to
 * FunctionSelectorButtonHandler with a new FormList owned by the main form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.users;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.cardsoft
{
    /// <summary>
    /// Summary description for FormCardSoftTZ.
    /// </summary>
    public class FormCardSoft : System.Windows.Forms.Form
    {
        #region Members

        private AccessRuleListModel mModel;
        /// <summary>
        /// Main form, used as the parent of each FormList opened for New or Edit.
        /// </summary>
        private FormMain frmMain;

        #endregion

        private System.ComponentModel.IContainer components;
        private OKCancelPanel okCancelPanel1;
        private AccessRuleListVisual accesRuleVisual1;
        /// <summary>
        /// Default Ctor.
        /// </summary>
        public FormCardSoft()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Custom Ctor.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="list"></param>
        /// <param name="groep"></param>
        public FormCardSoft(FormMain parent, AccessRuleList list, Group groep)
        {
            // Assigned before InitializeComponent so it is set before any handler can use it.
            frmMain = parent;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            ScreenPlacement.KeepOnScreen(this);

            // Cancel, the close box and any other non-OK close all reach this handler.
            FormClosing += FormCardSoft_FormClosing;
            this.AcceptButton = okCancelPanel1.OKButton;
            this.CancelButton = okCancelPanel1.CancelButton;

            okCancelPanel1.OKButton.Click += OKButton_Click;
            accesRuleVisual1.New_Button_Clicked += accesRuleVisual1_New_Button_Clicked;
            accesRuleVisual1.Edit_Button_Clicked += accesRuleVisual1_Edit_Button_Clicked;

            // The model takes edits live, which is why a non-OK close must restore its state.
            mModel = new AccessRuleListModel(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, list, groep);
            accesRuleVisual1.SetData(new GroupModel(groep), mModel);
        }

        private void FormCardSoft_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK result keeps the edits; every other result rolls the model back.
            if (this.DialogResult != DialogResult.OK)
            {
                mModel.RestoreModelState();
            }
        }

        /// <summary>
        /// Opens an editor for the selector's current function set. The result returned is the
        /// device produced by the handler.
        /// </summary>
        private TTDevice accesRuleVisual1_Edit_Button_Clicked(FncSelector sender)
        {
            TTFncSet tTFncSet = sender.GetTTFncSet();
            return FunctionSelectorButtonHandler.TryHandle_Edit_Press(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, new FormList(frmMain, 0), tTFncSet.mFnc, tTFncSet.Load, tTFncSet.Centrale);
        }

        /// <summary>
        /// Creates a new device for the selector's function, with no existing one as a starting
        /// point.
        /// </summary>
        private TTDevice accesRuleVisual1_New_Button_Clicked(FncSelector sender)
        {
            return FunctionSelectorButtonHandler.Handle_New_Press(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, new FormList(frmMain, 0), sender.GetTTFncSet().mFnc, null);
        }

        void OKButton_Click(object sender, EventArgs e)
        {
            // Focusing the OK button first moves focus away from the editing control, before the
            // dialog closes with OK.
            okCancelPanel1.OKButton.Focus();
            this.DialogResult = DialogResult.OK;
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCardSoft));
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.accesRuleVisual1 = new be.cyladex.nbtbase.cardsoft.AccessRuleListVisual();
            this.SuspendLayout();
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.CancelVisible = true;
            this.okCancelPanel1.Name = "okCancelPanel1";
            // 
            // accesRuleVisual1
            // 
            resources.ApplyResources(this.accesRuleVisual1, "accesRuleVisual1");
            this.accesRuleVisual1.Name = "accesRuleVisual1";
            // 
            // FormCardSoft
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.accesRuleVisual1);
            this.Controls.Add(this.okCancelPanel1);
            this.MinimizeBox = false;
            this.Name = "FormCardSoft";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
