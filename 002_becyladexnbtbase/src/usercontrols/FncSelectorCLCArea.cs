/*
 * A Windows Forms control for picking a function type, one of the matching devices (load) on a
 * given central, and, depending on the correction mode, a correction level. Picks in the combo
 * boxes are written back into FunctionType, FunctionCentral, FunctionLoad and CorrectionLevel, and
 * each of these raises PropertyChanged. SetAdress goes the other way: it pushes an address into
 * the control and selects the matching load. The _skipChanges flag keeps the load combo's handler
 * from writing back while the code itself clears or changes that list. Changing FunctionType
 * clears the load list, then refills it for the new type and the current central.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtbase.usercontrols
{
    public class FncSelectorCLCArea : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Raw level that Correction mode shows as 0%. Indexes below it show as negative offsets
        /// and indexes above it as positive offsets.
        /// </summary>
        private const int referenceValue = 50;

        private int _functionType;
        public int FunctionType
        {
            get => _functionType;
            // A new value runs in this order: clear the loads, store the value, sync cmbFnc,
            // refill the loads, notify. Setting the same value does nothing. This also ends the
            // loop when the sync sets cmbFnc and its handler assigns the same index back.
            private set
            {
                if (_functionType == value)
                {
                    return;
                }

                BeforeFunctionTypeChanged();

                _functionType = value;
                AfterFunctionTypeChanged();
                FirePropertyChangedEvent(nameof(FunctionType));
            }
        }

        private short _functionLoad;
        public short FunctionLoad
        {
            get => _functionLoad;
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            // BeforeFunctionTypeChanged resets it to -1.
            private set
            {
                _functionLoad = value;
                FirePropertyChangedEvent(nameof(FunctionLoad));
            }
        }

        private int _correctionLevel;
        public int CorrectionLevel
        { 
            get => _correctionLevel; 
            // The only publicly settable value property. It selects the matching upLevel entry
            // before notifying.
            set
            {
                if (_correctionLevel == value)
                {
                    return;
                }

                _correctionLevel = value;
                AfterCorrectionLevelChanged();

                FirePropertyChangedEvent(nameof(CorrectionLevel));
            }
        }

        private byte _functionCentral;
        public byte FunctionCentral
        {
            get => _functionCentral;
            private set
            {
                _functionCentral = value;
                FirePropertyChangedEvent(nameof(FunctionCentral));
            }
        }


        private CLCCorrectionMode _clcCorrectionMode;
        public CLCCorrectionMode ClcCorrectionMode
        {
            get { return _clcCorrectionMode; }
            // Rebuilds the level list and shows or hides the correction panel. It raises no
            // PropertyChanged.
            set 
            {
                if (_clcCorrectionMode == value)
                {
                    return;
                }

                _clcCorrectionMode = value;
                OnClcCorrectionModeChanged();
            }
        }

        /// <summary>
        /// While true, cmbLoad_SelectedValueChanged ignores selection changes. Each place that sets
        /// it resets it in a finally block.
        /// </summary>
        bool _skipChanges;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox cmbLoad;
        private ComboBox cmbFnc;
        private FlowLayoutPanel pnlCorrection;
        private DomainUpDown upLevel;
        private Label lblCorrection;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Starts with the correction panel hidden and the function list built. It then selects the
        /// entry with index 0. Because _functionType already starts at 0, that selection doesn't
        /// reach the FunctionType setter.
        /// </summary>
        public FncSelectorCLCArea()
        {
            InitializeComponent();
            this.pnlCorrection.Visible = false;

            FillFunctions();
            FillCorrectionLevel();
            this.cmbFnc.SelectedItem = cmbFnc.Items.OfType<ResourceCmbObjectT<ResourceKeyWrapper>>().FirstOrDefault(x => x.Index == 0);
        }        

        /// <summary>
        /// Central is stored before FunctionType, so that any refill triggered by a type change
        /// filters on the new central. When only the central differs (for example function 2,
        /// central 1 becoming central 3), the FunctionType setter returns early. In that case the
        /// list is cleared and refilled here, with _skipChanges set so the clearing doesn't
        /// overwrite the address.
        /// </summary>
        public void SetAdress(byte function, byte central, short load)
        {
            bool reload = FunctionType == function && FunctionCentral != central;
            FunctionCentral = central; 
            FunctionType = function;
            if (reload)
            {
                _skipChanges = true;
                try
                {
                    BeforeFunctionTypeChanged();
                    FillLoads();
                }
                finally
                {
                    _skipChanges = false;
                }
            }
            // Assigned after the clearing above, because BeforeFunctionTypeChanged resets the load
            // to -1.
            FunctionLoad = load;

            if(FunctionType == 0)
            {
                cmbLoad.Enabled = false;
                upLevel.Enabled = false;
            }

            _skipChanges = true;
            try
            {
                // Finds the item whose device matches the function, central and load together. If
                // nothing matches, the result is null and the selection is cleared.
                var selectedLoad = cmbLoad.Items.OfType<CmbObjectT<TTDevice>>().FirstOrDefault(x => x.DataObject.Fnc == this.FunctionType && x.DataObject.Centrale == this.FunctionCentral && x.DataObject.Load == this.FunctionLoad);

                if (cmbLoad.SelectedItem != selectedLoad)
                {
                    cmbLoad.SelectedItem = selectedLoad;
                }
            }
            finally
            {
                _skipChanges = false;
            }
        }

        private void AfterCorrectionLevelChanged()
        {
           // Returns null when the level isn't in the current list, for example level 5 in
           // ConvergionPoint mode, whose list runs from 10 to 100. Setting a null selection leaves
           // nothing selected.
           var cmbObject = upLevel.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == this.CorrectionLevel);
            if (upLevel.SelectedItem != cmbObject)
            {
                upLevel.SelectedItem = cmbObject;
            }
        }

        private void AfterFunctionTypeChanged()
        {
            var cmbObject = cmbFnc.Items.OfType<ResourceCmbObjectT<ResourceKeyWrapper>>().FirstOrDefault(x => x.Index == this.FunctionType);

            if (cmbFnc.SelectedItem != cmbObject)
            {
                cmbFnc.SelectedItem = cmbObject;
            }

            // -1 means no function: cmbFnc is synced, but there are no loads to list.
            if(FunctionType == -1)
            {
                return;
            }

            FillLoads();          
        }

        /// <summary>
        /// Called before the new type is stored, so the list is empty when FillLoads later adds
        /// items. FillLoads itself never clears.
        /// </summary>
        private void BeforeFunctionTypeChanged()
        {
            FunctionLoad = -1;

            cmbLoad.Items.Clear();
            cmbLoad.Text = null;
        }

        /// <summary>
        /// Each entry's index is the FunctionType value that FillLoads handles: 0, 2, 220 and 13.
        /// With no workspace context, the list stays empty.
        /// </summary>
        private void FillFunctions()
        {
            if(ProsoftWorkspaceContext.Current == null)
            {
                return;
            }

            cmbFnc.Items.Add(new ResourceCmbObjectT<ResourceKeyWrapper>(0, "None", new ResourceKeyWrapper("be.cyladex.resources.NBTRes.ProSoftRes", "IDS_NoFnc"), ProsoftWorkspaceContext.Current.TranslationResourceService));
            cmbFnc.Items.Add(new ResourceCmbObjectT<ResourceKeyWrapper>(2, "DIM", new ResourceKeyWrapper("be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimmerFnc"), ProsoftWorkspaceContext.Current.TranslationResourceService));
            cmbFnc.Items.Add(new ResourceCmbObjectT<ResourceKeyWrapper>(220, "DIM", new ResourceKeyWrapper("be.cyladex.resources.NBTRes.ProSoftRes", "IDS_TC"), ProsoftWorkspaceContext.Current.TranslationResourceService));
            cmbFnc.Items.Add(new ResourceCmbObjectT<ResourceKeyWrapper>(13, "DIMG", new ResourceKeyWrapper("be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DIMG"), ProsoftWorkspaceContext.Current.TranslationResourceService));
        }

        private void OnClcCorrectionModeChanged()
        {
            if (ClcCorrectionMode == CLCCorrectionMode.None)
            {
                this.pnlCorrection.Visible = false;
            }
            else
            {
                this.pnlCorrection.Visible = true;
            }
            
            // Clearing the level list drops the selection, so the stored CorrectionLevel is
            // selected again after the rebuild.
            FillCorrectionLevel();
            AfterCorrectionLevelChanged();
        }

        private void FillLoads()
        {
            // Type 0 disables both the load combo and the level control. Any type other than 0 and
            // -1 enables them, and a type without a branch below adds no items.
            if(FunctionType == 0)
            {
                cmbLoad.Enabled = false;
                upLevel.Enabled = false;
                return;
            }

            if(FunctionType == -1)
            {
                return;
            }

            cmbLoad.Enabled = true;
            upLevel.Enabled = true;

            if (FunctionType == 2)
            {
                // Type 2 lists only active dimmers. Each branch skips devices on a central other
                // than FunctionCentral and keys each item by the device's hash code.
                var devices = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevices<TTDimmer>().Where(x => x.IsDeviceActive());
                foreach (var dimmer in devices)
                {
                    if (dimmer.Centrale != this.FunctionCentral)
                    {
                        continue;
                    }

                    cmbLoad.Items.Add(new CmbObjectT<TTDevice>(dimmer.GetHashCode(), ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(dimmer, false, true), false, dimmer));
                }
            }
            else if (FunctionType == 13)
            {
                var devices = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevices<TTDimGroup>();
                foreach (var dimgroup in devices)
                {
                    if (dimgroup.Centrale != this.FunctionCentral)
                    {
                        continue;
                    }

                    cmbLoad.Items.Add(new CmbObjectT<TTDevice>(dimgroup.GetHashCode(), ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(dimgroup, false, true), false, dimgroup));
                }
            }
            else if (FunctionType == 220)
            {
                var devices = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevices<TTCDimmerBase>();
                foreach (var tc in devices)
                {
                    if (tc.Centrale != this.FunctionCentral)
                    {
                        continue;
                    }

                    cmbLoad.Items.Add(new CmbObjectT<TTDevice>(tc.GetHashCode(), ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(tc, false, true), false, tc));
                }
            }
        }

        private void FillCorrectionLevel()
        {
            // Clearing the items also drops the selected level, so callers reselect it afterwards.
            this.upLevel.Items.Clear();
            this.upLevel.Text = null;

            if (ClcCorrectionMode == CLCCorrectionMode.None)
            {
                return;
            }

            if (ClcCorrectionMode == CLCCorrectionMode.Correction)
            {
                // Produces 101 entries, indexes 0 to 100. Index 30 shows "-20%", index 50 shows
                // "0%" and index 75 shows "+25%". The negative branch adds no sign because i - 50
                // already carries the minus.
                for (int i = 0; i <= 100; i++)
                {
                    if (i == referenceValue)
                    {
                        this.upLevel.Items.Add(new CmbObject(i, $"0%"));
                        continue;
                    }

                    if (i < referenceValue)
                    {
                        this.upLevel.Items.Add(new CmbObject(i, $"{i - referenceValue}%"));
                    }
                    else
                    {
                        this.upLevel.Items.Add(new CmbObject(i, $"+{i - referenceValue}%"));
                    }
                }

                this.lblCorrection.Text = "Correction: ";
            }
            else if (ClcCorrectionMode == CLCCorrectionMode.ConvergionPoint)
            {
                // Produces 91 entries, indexes 10 to 100, each shown as its own percentage.
                for (int i = 10; i <= 100; i++)
                {
                    this.upLevel.Items.Add(new CmbObject(i, $"{i}%"));
                }

                this.lblCorrection.Text = "Convergion point: ";
            }
            else
            {
                // Any mode other than None, Correction or ConvergionPoint makes rebuilding the
                // list throw.
                throw new NotImplementedException($"ClcCorrection mode {ClcCorrectionMode.ToString()} not implemented");
            }

        }

        private void cmbFnc_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbFnc.SelectedItem == null)
            {
                return;
            }

            this.FunctionType = ((ResourceCmbObjectT<ResourceKeyWrapper>)cmbFnc.SelectedItem).Index;
        }

        private void cmbLoad_SelectedValueChanged(object sender, EventArgs e)
        {
            if(_skipChanges)
            {
                return;
            }

            // An empty selection resets the central to 0 and the load to -1. The function type is
            // kept.
            if(cmbLoad.SelectedItem == null)
            {
                this.FunctionCentral = 0;
                this.FunctionLoad = -1;
                return;
            }

            // Copies the device's function, central and load into the control's address. The
            // function goes first, and if it differs, its setter clears and refills the load list.
            var rd = ((CmbObjectT<TTDevice>)cmbLoad.SelectedItem).DataObject;
            this.FunctionType = rd.Fnc;
            this.FunctionCentral = rd.Centrale;
            this.FunctionLoad = rd.Load;
        }

        private void UpLevel_SelectedItemChanged(object sender, EventArgs e)
        {
            // A cleared level list gives a null selection, which leaves CorrectionLevel unchanged.
            if(this.upLevel.SelectedItem == null)
            {
                return;
            }

            this.CorrectionLevel = ((CmbObject)upLevel.SelectedItem).Index;
        }

        private void FirePropertyChangedEvent(string propertyName)
        {
            // Does nothing when there are no subscribers.
            if (PropertyChanged == null)
            {
                return;
            }

            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Disposes the designer's component container and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and layout from the form's resources. The level handler is attached
        /// last, after the layout has resumed.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FncSelectorCLCArea));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.cmbLoad = new ComboBox();
            this.cmbFnc = new ComboBox();
            this.pnlCorrection = new FlowLayoutPanel();
            this.upLevel = new DomainUpDown();
            this.lblCorrection = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlCorrection.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.cmbLoad, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbFnc, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlCorrection, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            this.cmbLoad.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLoad, "cmbLoad");
            this.cmbLoad.Name = "cmbLoad";
            this.cmbLoad.SelectedValueChanged += cmbLoad_SelectedValueChanged;

            this.cmbFnc.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFnc, "cmbFnc");
            this.cmbFnc.Name = "cmbFnc";
            this.cmbFnc.SelectedValueChanged += cmbFnc_SelectedValueChanged;

            this.pnlCorrection.Controls.Add(this.upLevel);
            this.pnlCorrection.Controls.Add(this.lblCorrection);
            resources.ApplyResources(this.pnlCorrection, "pnlCorrection");
            this.pnlCorrection.Name = "pnlCorrection";

            resources.ApplyResources(this.upLevel, "upLevel");
            this.upLevel.Name = "upLevel";

            resources.ApplyResources(this.lblCorrection, "lblCorrection");
            this.lblCorrection.Name = "lblCorrection";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FncSelectorCLCArea";

            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlCorrection.ResumeLayout(false);
            this.pnlCorrection.PerformLayout();
            this.ResumeLayout(false);

            this.upLevel.SelectedItemChanged += UpLevel_SelectedItemChanged;
        }
    }
}
