/*
 * Creates or edits a calculation device built from two function sets, which the user picks in two
 * FncSelector controls. The form works on a new calculation from the DoipTableManager or on a
 * clone of the one passed in, so the passed object is never edited. Each selector writes its
 * function set back into the working copy at its own index through its Changed event. OK stamps
 * fixed action, condition and level values on every function set, sets both operators, hands the
 * copy to AddCalculation and marks the main form unsaved; Cancel passes it to CancelNewDevice.
 */
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.prosoft.forms.IInterfaces;
using System;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms {

    public class FormCalculation : Form, INewDeviceScreenT<TTCalculation>
    , prosoft.forms.IInterfaces.INewDeviceScreen {

        #region class fields

        /// <summary>
        /// May be null; it is only used through the null-conditional call in OKButton_Clicked.
        /// </summary>
        private FormList mFormList;
        private TTCalculation mCalculation;

        #endregion

        #region Properties

        /// <summary>
        /// Stays null until OK runs, so GetNewDevice returns null after Cancel.
        /// </summary>
        public TTCalculation NewDevice { get; private set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Only wires the buttons; mCalculation and the selectors are set up by the two-argument
        /// constructor.
        /// </summary>
        public FormCalculation() {
            this.InitializeComponent();
            this.AcceptButton = this.okCancelPanel1.OKButton;
            this.CancelButton = this.okCancelPanel1.CancelButton;
            this.okCancelPanel1.OKButton.Click += this.OKButton_Clicked;
            this.okCancelPanel1.CancelButton.Click += this.CancelButton_Click;
        }

        public FormCalculation(TTCalculation calculation, FormList formList)
        : this() {
            this.mCalculation = calculation;
            if (this.mCalculation == null) {
                // A null calculation means a new one is created for the active central unit.
                this.mCalculation = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateCalculation(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
            } else {
                // The form edits a clone, so the passed calculation keeps its values whether the
                // dialog ends with OK or Cancel.
                this.mCalculation = (TTCalculation)this.mCalculation.Clone();
            }

            this.mFormList = formList;
            this.nameOnlyFunctionDefinition1.Init(this.mFormList, this.mCalculation);
            // Selector indexes 0 and 1 match the two function set slots and the two operator slots
            // set on OK.
            InitFunctionSelector(this.fncSelector1, 0);
            InitFunctionSelector(this.fncSelector2, 1);
        }
        private void InitFunctionSelector(FncSelector fncSelector, int index) {
            // The parent comes first: setTables fills the type list for the parent it finds.
            fncSelector.setParentFnc((int)constants.Functions.CALCULATION);
            fncSelector.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector.Changed += this.FncSelector_Changed;
            // FncSelector_Changed reads this index back to know which slot to write.
            fncSelector.setParentIndex(index);
            fncSelector.setFncSet(mCalculation.GetFunctionSetAtIndex(index), -1, false, false);
        }

        private void FncSelector_Changed(FncSelector sender) {
            // Each change goes straight into the working copy, which is why the clone is needed.
            this.mCalculation.SetFunctionSetAtIndex(sender.GetTTFncSet(), sender.GetParentIndex());
        }

        #endregion Constructors

        #region Event Handlers

        private void OKButton_Clicked(Object sender, EventArgs e) {
            this.NewDevice = this.mCalculation;
            // Every function set gets the same action, no condition and Lvl 254, whatever the
            // selectors hold.
            foreach (var fncSet in this.NewDevice.GetAllFunctionSets()) {
                fncSet.Act = constants.Actions.CALCULATION;
                fncSet.Condition = constants.ConditionPropertie.NONE;
                fncSet.ConditionOperator = constants.ConditionalOperator.NONE;
                fncSet.Lvl = 254;
            }
            // The operators are fixed here: slot 0 is Set and slot 1 is Subtract. The user cannot
            // choose them.
            this.NewDevice.mOperators[0] = constants.MathOperators.Set;
            this.NewDevice.mOperators[1] = constants.MathOperators.Subtract;
            // The working copy is the same object as NewDevice, so the stamped values above are
            // included.
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddCalculation(this.mCalculation);
            // Without a FormList the saved flag is left untouched.
            this.mFormList?.FrmMain.SetSaved(false);
            this.Close();
        }

        private void CancelButton_Click(Object sender, EventArgs e) {
            // The unsaved working copy, whether new or cloned, goes to CancelNewDevice.
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CancelNewDevice(this.mCalculation);
            this.Close();
        }

        /// <summary>
        /// Returns null if OK never ran.
        /// </summary>
        public TTDevice GetNewDevice() {
            return this.NewDevice;
        }


        #endregion Event Handlers

        #region Windows Forms Designer generated code
        private System.ComponentModel.IContainer components;
        private OKCancelPanel okCancelPanel1;
        private Panel pnlContent;
        private NameOnlyFunctionDefinition nameOnlyFunctionDefinition1;
        private GroupBox grbFormula;
        private FncSelector fncSelector2;
        private FncSelector fncSelector1;
        private userControls.FncSelectorContainer fncSelectorContainer1;
        private GroupBox grbName;
        private Label label1;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCalculation));
            this.pnlContent = new System.Windows.Forms.Panel();
            this.grbFormula = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.fncSelector2 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelectorContainer1 = new be.cyladex.nbtbase.userControls.FncSelectorContainer();
            this.grbName = new System.Windows.Forms.GroupBox();
            this.nameOnlyFunctionDefinition1 = new be.cyladex.nbtbase.usercontrols.NameOnlyFunctionDefinition();
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.pnlContent.SuspendLayout();
            this.grbFormula.SuspendLayout();
            this.grbName.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.grbFormula);
            this.pnlContent.Controls.Add(this.grbName);
            this.pnlContent.Name = "pnlContent";
            // 
            // grbFormula
            // 
            resources.ApplyResources(this.grbFormula, "grbFormula");
            this.grbFormula.Controls.Add(this.label1);
            this.grbFormula.Controls.Add(this.fncSelector2);
            this.grbFormula.Controls.Add(this.fncSelector1);
            this.grbFormula.Controls.Add(this.fncSelectorContainer1);
            this.grbFormula.Name = "grbFormula";
            this.grbFormula.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label1.Name = "label1";
            // 
            // fncSelector2
            // 
            resources.ApplyResources(this.fncSelector2, "fncSelector2");
            this.fncSelector2.ColorVisible = false;
            this.fncSelector2.DelayVisible = false;
            this.fncSelector2.FadeEnabled = false;
            this.fncSelector2.LayOut = "FunctionAndLoad";
            this.fncSelector2.LevelVisible = false;
            this.fncSelector2.Name = "fncSelector2";
            // 
            // fncSelector1
            // 
            resources.ApplyResources(this.fncSelector1, "fncSelector1");
            this.fncSelector1.ColorVisible = false;
            this.fncSelector1.DelayVisible = false;
            this.fncSelector1.FadeEnabled = false;
            this.fncSelector1.LayOut = "FunctionAndLoad";
            this.fncSelector1.LevelVisible = false;
            this.fncSelector1.Name = "fncSelector1";
            // 
            // fncSelectorContainer1
            // 
            resources.ApplyResources(this.fncSelectorContainer1, "fncSelectorContainer1");
            this.fncSelectorContainer1.Name = "fncSelectorContainer1";
            // 
            // grbName
            // 
            resources.ApplyResources(this.grbName, "grbName");
            this.grbName.Controls.Add(this.nameOnlyFunctionDefinition1);
            this.grbName.Name = "grbName";
            this.grbName.TabStop = false;
            // 
            // nameOnlyFunctionDefinition1
            // 
            resources.ApplyResources(this.nameOnlyFunctionDefinition1, "nameOnlyFunctionDefinition1");
            this.nameOnlyFunctionDefinition1.Name = "nameOnlyFunctionDefinition1";
            this.nameOnlyFunctionDefinition1.NameWidth = 288;
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.CancelVisible = true;
            this.okCancelPanel1.Name = "okCancelPanel1";
            this.okCancelPanel1.OKButtonText = "OK";
            // 
            // FormCalculation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.okCancelPanel1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCalculation";
            this.ShowIcon = false;
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.grbFormula.ResumeLayout(false);
            this.grbFormula.PerformLayout();
            this.grbName.ResumeLayout(false);
            this.grbName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
