/*
 * Edits a motor function in a dialog. The function is either a new one from the workspace's table
 * manager or a Clone() of the one passed in. SetData wraps it in a TTMotorFunctionModel, and data
 * binding to that model sets which relay selectors and labels are visible and what the labels say.
 * Each selector's Changed event writes its chosen set back into the function. OK checks the
 * visible selectors, publishes the function as NewDevice and adds it to the table; Cancel hands it
 * back to the table manager.
 */
using System.ComponentModel;
using System.Resources;
using be.cyladex.resources.Resources;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip.viewModels;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.prosoft.forms.IInterfaces;

namespace be.cyladex.nbtbase.forms
{
    public class FormMotors : Form, INewDeviceScreenT<TTMotorFnc>, INewDeviceScreen
    {
        /// <summary>
        /// Binding source for the visibility and text of the relay labels and selectors; it wraps
        /// mFunction.
        /// </summary>
        private TTMotorFunctionModel mMotorFunctionModel;
        private FormList FrmList;
        private ResourceManager Rsm;
        /// <summary>
        /// The function edited by every control in this dialog.
        /// </summary>
        private TTMotorFnc mFunction;

        private IContainer components;
        private Panel panel1;
        private OKCancelPanel okCancelPanel1;
        private GroupBox groupBox1;
        private FullFunctionDefinition fctDefinition1;
        private GroupBox groupBox2;
        private FncSelector fncSelector3;
        private FncSelector fncSelector2;
        private FncSelector fncSelector1;
        private TTComboBox ttComboBox1;
        private Label lblMotorFunctionType;
        private GroupBox grbParameters;
        private MotorDefinition motorDefinition1;
        private Label lblRelay1;
        private Label lblRelay3;
        private Label lblRelay2;

        #region INewDeviceScreenT<TTMotorFnc> Members

        /// <summary>
        /// Assigned only after OK passes IsValid, so it stays null after Cancel.
        /// </summary>
        public TTMotorFnc NewDevice { get; private set; }

        #endregion

        /// <summary>
        /// Passing nulls creates a new function and leaves FrmList null, which the ?. calls in
        /// OKButton_Click tolerate.
        /// </summary>
        public FormMotors() : this(null, null)
        {
        }

        public FormMotors(TTMotorFnc motorFunction, FormList formList)
        {
            FrmList = formList;
            mFunction = motorFunction;
            if (mFunction == null)
            {
                mFunction =
                    ProsoftWorkspaceContext.Current.DoipTableManager.CreateMotorFunction(
                        ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
            }
            else
            {
                mFunction = (TTMotorFnc)mFunction.Clone();
            }
            // Must run after mFunction is assigned, because SetData reads it.
            Initialize();
        }

        private void Initialize()
        {
            InitializeComponent();
            AcceptButton = okCancelPanel1.OKButton;
            CancelButton = okCancelPanel1.CancelButton;
            okCancelPanel1.OKButton.Click += OKButton_Click;
            okCancelPanel1.CancelButton.Click += CancelButton_Click;
            // Rsm must exist before SetData, since FillCmbMotorFunctionType reads its item texts
            // from it.
            Rsm = new ResourceManager("be.cyladex.resources.Resources.TwoFunctionForm", typeof (ProsoftNames).Assembly);
            SetData();
        }

        /// <summary>
        /// Only visible selectors are checked. For example, with selector 3 hidden, a FunctionSet3
        /// that is null or has Load 0 still passes.
        /// </summary>
        private bool IsValid()
        {
            bool fnc1Visible = fncSelector1.Visible;
            bool fnc2Visible = fncSelector2.Visible;
            bool fnc3Visible = fncSelector3.Visible;


            if (fnc1Visible)
            {
                if (mFunction.FunctionSet1 == null || mFunction.FunctionSet1.Load <= 0)
                {
                    return false;
                }
            }

            if (fnc2Visible)
            {
                if (mFunction.FunctionSet2 == null || mFunction.FunctionSet2.Load <= 0)
                {
                    return false;
                }
            }
            
            if (fnc3Visible)
            {
                if (mFunction.FunctionSet3 == null || mFunction.FunctionSet3.Load <= 0)
                {
                    return false;
                }
            }
            
            return true;
        }

        private void SetData()
        {
            // Created first because InitLabel and InitFunctionSelector bind to this model.
            mMotorFunctionModel = new TTMotorFunctionModel(mFunction);

            fctDefinition1.Init(FrmList, mFunction);
            this.motorDefinition1.setMotorModel(this.mMotorFunctionModel,ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);

            FillCmbMotorFunctionType();

            InitFunctionSelector(fncSelector1, mFunction.FunctionSet1, "Function1Visible",this.fncSelector1_Changed,0);
            InitFunctionSelector(fncSelector2, mFunction.FunctionSet2, "Function2Visible", this.fncSelector2_Changed,1);
            InitFunctionSelector(fncSelector3, mFunction.FunctionSet3, "Function3Visible", this.fncSelector3_Changed,2);

            this.InitLabel(this.lblRelay1, "Function1Visible", "Function1Text");
            this.InitLabel(this.lblRelay2, "Function2Visible", "Function2Text");
            this.InitLabel(this.lblRelay3, "Function3Visible", "Function3Text");
        }

        private void InitLabel(Label lblRelay, string visibleProperty, string textProperty)
        {
            lblRelay.DataBindings.Add("Visible", this.mMotorFunctionModel, visibleProperty);
            lblRelay.DataBindings.Add("Text", this.mMotorFunctionModel,textProperty);
        }

        /// <summary>
        /// Precondition: functionSet must be non-null, since it is written to before anything else.
        /// It is stamped with the active central unit number, then the selector is given the DOIP
        /// table and the change handler.
        /// </summary>
        private void InitFunctionSelector(FncSelector fncSelector, TTFncSet functionSet, string visibleProperty,FncSelectorHandler changedHandler,int index)
        {
            functionSet.Centrale = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
            fncSelector.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector.Changed += changedHandler;
            fncSelector.setParentFnc(6);
            // The index 0, 1 or 2 tells the selector which of the three relay slots it fills.
            fncSelector.setParentIndex(index);
            // Uses this function's hash code as the parent key, linking the selector to this
            // instance.
            fncSelector.setParentFncKey(mFunction.GetHashCode());
            fncSelector.setFncSet(functionSet, -1, false, false);
            fncSelector.DataBindings.Add("Visible", mMotorFunctionModel, visibleProperty);
        }

        /// <summary>
        /// Replaces the whole set with the selector's current one, so IsValid checks the latest
        /// choice.
        /// </summary>
        private void fncSelector1_Changed(FncSelector sender)
        {
            mFunction.FunctionSet1 = sender.GetTTFncSet();
        }

        private void fncSelector2_Changed(FncSelector sender)
        {
            mFunction.FunctionSet2 = sender.GetTTFncSet();
        }

        private void fncSelector3_Changed(FncSelector sender)
        {
            mFunction.FunctionSet3 = sender.GetTTFncSet();
        }

        /// <summary>
        /// Items are keyed by the MotorFunctionTypes integer value. SelectedKey then shows the type
        /// already stored in the model.
        /// </summary>
        private void FillCmbMotorFunctionType()
        {
            ttComboBox1.ClearItems();
            ttComboBox1.AddItem((int) MotorFunctionTypes.PowerAndDirectionRelays,
                Rsm.GetString("Motor_PowerAndDirection"));
            ttComboBox1.AddItem((int) MotorFunctionTypes.UpAndDownRelays, Rsm.GetString("Motor_UpAndDown"));
            ttComboBox1.AddItem((int) MotorFunctionTypes.UpDownStopRelays, Rsm.GetString("Motor_UpDownStop"));
            ttComboBox1.AddItem((int) MotorFunctionTypes.StartStopPulseRelays,
                Rsm.GetString("Motor_StartStopPulse"));

            ttComboBox1.SelectedKey = (int) mMotorFunctionModel.MotorFunctionType;
        }

        #region Events

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            // Runs for an existing function's clone as well as for a freshly created function.
            ProsoftWorkspaceContext.Current.DoipTableManager.CancelNewDevice(mFunction);
            Close();
        }

        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // On failure the dialog stays open so the user can correct the relay choices.
            if (!IsValid())
            {
                MessageBox.Show(FrmList?.FrmMain.RsmText.GetString("msbText96"),
                    "CYLADEX " + FrmList?.FrmMain.RsmPro.GetString("Domotic_System"));
                return;
            }
            // Set before AddMotorFunction so that GetNewDevice returns the stored function.
            NewDevice = mFunction;
            ProsoftWorkspaceContext.Current.DoipTableManager.AddMotorFunction(mFunction);
            // Marks the project as unsaved in the main form.
            FrmList?.FrmMain.SetSaved(false);
            Close();
        }

        #endregion

        private void ttComboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The key is cast back to the enum and written into the model, whose properties the
            // selector and label bindings read.
            mMotorFunctionModel.MotorFunctionType = (MotorFunctionTypes) ttComboBox1.SelectedKey;
        }

        /// <summary>
        /// Forwards the selector's function, load and central unit to FunctionSelectorButtonHandler
        /// and returns the device it yields.
        /// </summary>
        private TTDevice motorDefinition1_Edit_Button_Clicked (FncSelector sender)
        {
            var set = sender.GetTTFncSet();

            return Classes.FunctionSelectorButtonHandler.TryHandle_Edit_Press(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, FrmList, set.mFnc, set.Load, set.Centrale);
        }

        private TTDevice motorDefinition1_New_Button_Clicked (FncSelector sender)
        {
            // Passes only the selector's function, with null as the last argument.
            return Classes.FunctionSelectorButtonHandler.Handle_New_Press(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, FrmList, sender.GetTTFncSet().mFnc, null);
        }

        /// <summary>
        /// Gives the result through the non-generic interface; it is null unless OK succeeded.
        /// </summary>
        public TTDevice GetNewDevice()
        {
            return this.NewDevice;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources and wires the combo box and motorDefinition1 events.
        /// The OK/Cancel handlers are attached later, in Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMotors));
            this.panel1 = new Panel();
            this.groupBox2 = new GroupBox();
            this.lblRelay3 = new Label();
            this.lblRelay2 = new Label();
            this.lblRelay1 = new Label();
            this.fncSelector3 = new FncSelector();
            this.fncSelector2 = new FncSelector();
            this.fncSelector1 = new FncSelector();
            this.ttComboBox1 = new TTComboBox();
            this.lblMotorFunctionType = new Label();
            this.grbParameters = new GroupBox();
            this.motorDefinition1 = new MotorDefinition();
            this.groupBox1 = new GroupBox();
            this.fctDefinition1 = new FullFunctionDefinition();
            this.okCancelPanel1 = new OKCancelPanel();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grbParameters.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.grbParameters);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.lblRelay3);
            this.groupBox2.Controls.Add(this.lblRelay2);
            this.groupBox2.Controls.Add(this.lblRelay1);
            this.groupBox2.Controls.Add(this.fncSelector3);
            this.groupBox2.Controls.Add(this.fncSelector2);
            this.groupBox2.Controls.Add(this.fncSelector1);
            this.groupBox2.Controls.Add(this.ttComboBox1);
            this.groupBox2.Controls.Add(this.lblMotorFunctionType);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lblRelay3
            // 
            resources.ApplyResources(this.lblRelay3, "lblRelay3");
            this.lblRelay3.Name = "lblRelay3";
            // 
            // lblRelay2
            // 
            resources.ApplyResources(this.lblRelay2, "lblRelay2");
            this.lblRelay2.Name = "lblRelay2";
            // 
            // lblRelay1
            // 
            resources.ApplyResources(this.lblRelay1, "lblRelay1");
            this.lblRelay1.Name = "lblRelay1";
            // 
            // fncSelector3
            // 
            this.fncSelector3.ColorVisible = true;
            this.fncSelector3.DelayVisible = false;
            this.fncSelector3.FadeEnabled = false;
            this.fncSelector3.LayOut = "LoadOnlyFill";
            this.fncSelector3.LevelVisible = false;
            resources.ApplyResources(this.fncSelector3, "fncSelector3");
            this.fncSelector3.Name = "fncSelector3";
            // 
            // fncSelector2
            // 
            this.fncSelector2.ColorVisible = true;
            this.fncSelector2.DelayVisible = false;
            this.fncSelector2.FadeEnabled = false;
            this.fncSelector2.LayOut = "LoadOnlyFill";
            this.fncSelector2.LevelVisible = false;
            resources.ApplyResources(this.fncSelector2, "fncSelector2");
            this.fncSelector2.Name = "fncSelector2";
            // 
            // fncSelector1
            // 
            this.fncSelector1.ColorVisible = true;
            this.fncSelector1.DelayVisible = false;
            this.fncSelector1.FadeEnabled = false;
            this.fncSelector1.LayOut = "LoadOnlyFill";
            this.fncSelector1.LevelVisible = false;
            resources.ApplyResources(this.fncSelector1, "fncSelector1");
            this.fncSelector1.Name = "fncSelector1";
            // 
            // ttComboBox1
            // 
            this.ttComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ttComboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.ttComboBox1, "ttComboBox1");
            this.ttComboBox1.Name = "ttComboBox1";
            this.ttComboBox1.SelectedItem = null;
            this.ttComboBox1.SelectedKey = -1;
            this.ttComboBox1.SelectedIndexChanged += new System.EventHandler(this.ttComboBox1_SelectedIndexChanged);
            // 
            // lblMotorFunctionType
            // 
            resources.ApplyResources(this.lblMotorFunctionType, "lblMotorFunctionType");
            this.lblMotorFunctionType.Name = "lblMotorFunctionType";
            // 
            // grbParameters
            // 
            resources.ApplyResources(this.grbParameters, "grbParameters");
            this.grbParameters.Controls.Add(this.motorDefinition1);
            this.grbParameters.Name = "grbParameters";
            this.grbParameters.TabStop = false;
            // 
            // motorDefinition1
            // 
            resources.ApplyResources(this.motorDefinition1, "motorDefinition1");
            this.motorDefinition1.Name = "motorDefinition1";
            this.motorDefinition1.New_Button_Clicked += new FncSelectorNewHandler(this.motorDefinition1_New_Button_Clicked);
            this.motorDefinition1.Edit_Button_Clicked += new FncSelectorEditHandler(this.motorDefinition1_Edit_Button_Clicked);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.fctDefinition1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // fctDefinition1
            // 
            resources.ApplyResources(this.fctDefinition1, "fctDefinition1");
            this.fctDefinition1.Name = "fctDefinition1";
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.CancelVisible = true;
            this.okCancelPanel1.Name = "okCancelPanel1";
            this.okCancelPanel1.OKButtonText = "OK";
            // 
            // FormMotors
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.okCancelPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMotors";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grbParameters.ResumeLayout(false);
            this.grbParameters.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
