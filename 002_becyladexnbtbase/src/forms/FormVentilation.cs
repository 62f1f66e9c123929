/*
 * Edits a fan function in a dialog, working on a clone of the given TTFan or, when none is given,
 * on a new one the DOIP table manager creates for the active central unit. Choosing a fan type
 * refills the speed combo, and choosing a speed count resizes the fan's relay list and then
 * rebinds one FncSelector and label per function set, from four available. Each selector edit
 * writes its function set back into the fan with fixed toggle settings. OK requires every set to
 * have a load before the fan is registered and the main form is marked unsaved, while Cancel
 * passes the fan to CancelNewDevice.
 */
namespace be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.prosoft.forms;
using be.cyladex.prosoft.forms.IInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;


public partial class FormVentilation : Form, IInterfaces.INewDeviceScreenT<TTFan>, INewDeviceScreen
{
    #region membervariables

    /// <summary>
    /// Assigned only when OK passes validation, so after Cancel GetNewDevice returns null.
    /// </summary>
    public TTFan NewDevice { get; private set; }
    private int mKey;
    private bool mIsNewFunction;
    private FormList mParentForm;
    private SortedList<int, FncSelector> mRelaisConfigs;
    private SortedList<int, Label> mRelaisConfigLabels;

    private TTFan mVentilationFunction;
    /// <summary>
    /// Set for a freshly created fan, so the first speed selection rebuilds the relay list even
    /// when the speed count already matches.
    /// </summary>
    private bool forceReinitRelaisList;
    #endregion

    #region multilanguage
    private static System.Resources.ResourceManager mRsmMan = new System.Resources.ResourceManager("be.cyladex.resources.Resources.ProsoftNames", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);

    private static System.Resources.ResourceManager mRsmPSTxt = new System.Resources.ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(be.cyladex.resources.NBTRes.ProSoftRes).Assembly);
    #endregion

    public FormVentilation(TTFan ventilation, FormList parent)
    {
        mParentForm = parent;

        mVentilationFunction = ventilation;
        if (mVentilationFunction == null)
        {
            mVentilationFunction = ProsoftWorkspaceContext.Current.DoipTableManager.CreateFanFunction(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
            forceReinitRelaisList = true;
        }
        else
        {
            // The form edits the object returned by Clone, not the passed instance.
            mVentilationFunction = (TTFan)mVentilationFunction.Clone();
        }

        InitializeComponent();

        // Must follow InitializeComponent, because it stores the designer-created selectors and
        // labels in the lookup lists.
        InitRelaisUserControls();
        fctDefinition1.Init(parent, mVentilationFunction);
        FillCmbFanType();
        AcceptButton = okCancelPanel1.OKButton;
        CancelButton = okCancelPanel1.CancelButton;

        okCancelPanel1.OKButton.Click += btnOk_Click;
        okCancelPanel1.CancelButton.Click += btnCancel_Click;

        // Runs last so the selectors, the definition control and the fan-type items all exist if
        // this selection fires cmbFanType_SelectedValueChanged and fills the speed combo.
        cmbFanType.SelectedKey = (int)mVentilationFunction.VentilationControlType;
    }

    /// <summary>
    /// True only when every function set is non-null and has a positive Load; a fan with no
    /// function sets counts as valid.
    /// </summary>
    bool IsValid() => mVentilationFunction.FunctionSetList.All(x => x.Value != null && x.Value.Load > 0);

    void InitRelaisUserControls()
    {
        mRelaisConfigs = new SortedList<int, FncSelector>
        {
            { 1, fncSelector1 },
            { 2, fncSelector2 },
            { 3, fncSelector3 },
            { 4, fncSelector4 }
        };

        mRelaisConfigLabels = new SortedList<int, Label>
        {
            { 1, lblSpeed1 },
            { 2, lblSpeed2 },
            { 3, lblSpeed3 },
            { 4, lblSpeed4 }
        };

        foreach (KeyValuePair<int, FncSelector> pair in mRelaisConfigs)
        {
            // A Tag of -1 marks a selector bound to no function set; FncSelector_Changed reads the
            // Tag as the function-set key.
            pair.Value.Tag = -1;
            pair.Value.setParentIndex(0);
            pair.Value.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            pair.Value.Changed += FncSelector_Changed;
            pair.Value.Visible = false;
        }
        foreach (Label l in mRelaisConfigLabels.Values)
        {
            l.Visible = false;
        }
    }

    private void UpdateAmountOfRelais()
    {
        // The fan's sets are rebuilt only when the speed count changed or a rebuild is forced, so
        // picking the same count again keeps the existing sets.
        if (cmbSpeeds.SelectedKey != (int)mVentilationFunction.SupportedFanSpeeds || forceReinitRelaisList)
        {
            mVentilationFunction.SupportedFanSpeeds = (FanSupportedSpeeds)cmbSpeeds.SelectedKey;
            mVentilationFunction.UpdateAmountOfRelais();
            forceReinitRelaisList = false;
        }
    }

    void FillCmbFanType()
    {
        cmbFanType.ClearItems();
        foreach (KeyValuePair<int, string> fanType in TTFan.mFanTypes)
        {
            // Type 101 is never offered, so the single-speed branch in FillCmbFanSpeeds is reached
            // only when SelectedKey is set to 101 directly, such as from a stored
            // VentilationControlType.
            if (fanType.Key != 101)
            {
                cmbFanType.AddItem(fanType.Key, fanType.Value);
            }
        }
    }

    void FillCmbFanSpeeds()
    {
        cmbSpeeds.ClearItems();
        switch (cmbFanType.SelectedKey)
        {
            // One speed
            case 101:
                // Offers speed key 4 alone; if that key is missing, val is null.
                TTFan.mSupportedSpeeds.TryGetValue(4, out var val);
                cmbSpeeds.AddItem(4, val);
                break;

            // Multiple speeds
            case 102:
            case 103:
                foreach (KeyValuePair<int, string> speed in TTFan.mSupportedSpeeds)
                {
                    // Types 102 and 103 offer only speed keys below 4; any other type leaves the
                    // speed combo empty.
                    if (speed.Key < 4)
                    {
                        cmbSpeeds.AddItem(speed.Key, speed.Value);
                    }
                }
                break;
            default:
                break;
        }
    }

    private void ShowHideRelaisConfigs()
    {
        // First hide everything
        foreach (KeyValuePair<int, FncSelector> pair in mRelaisConfigs)
        {
            pair.Value.Visible = false;
            pair.Value.Tag = -1;
        }
        foreach (Label l in mRelaisConfigLabels.Values)
        {
            l.Visible = false;
        }

        // use FncSelector's keys to know where we are
        int i = mRelaisConfigs.Keys[0];

        // Sets are bound in enumeration order starting at selector key 1; with sets keyed 5 and 7,
        // fncSelector1 gets Tag 5 and fncSelector2 gets Tag 7, labelled with mSpeeds[5] and
        // mSpeeds[7].
        foreach (KeyValuePair<int, TTFncSet> keyFncSetPair in mVentilationFunction.FunctionSetList.ToList())
        {
            mRelaisConfigs[i].Tag = keyFncSetPair.Key;
            mRelaisConfigs[i].Visible = true;
            mRelaisConfigs[i].setParentFnc(19);
            mRelaisConfigs[i].setFncSet(mVentilationFunction.GetFunctionSet(keyFncSetPair.Key), -1, false, false);

            mRelaisConfigLabels[i].Visible = true;
            mRelaisConfigLabels[i].Text = TTFan.mSpeeds[keyFncSetPair.Key];
            ++i;
        }
    }

    void FillInRelaisData()
    {
        foreach (KeyValuePair<int, FncSelector> relaisPair in mRelaisConfigs)
        {
            // Looks up each function set by the selector's position key 1 to 4, not by its Tag.
            relaisPair.Value.setFncSet(mVentilationFunction.GetFunctionSet(relaisPair.Key), -1, false, false);
        }
    }

    // -------------------------
    // Event delegates
    // -------------------------

    private void cmbFanType_SelectedValueChanged(object sender, EventArgs e)
    {
        FillCmbFanSpeeds();
        mVentilationFunction.VentilationControlType = (FanControlType)cmbFanType.SelectedKey;
        // Restores the fan's stored speed count; when the combo reports -1 for it, the first entry
        // is selected instead.
        cmbSpeeds.SelectedKey = (int)mVentilationFunction.SupportedFanSpeeds;
        if (cmbSpeeds.SelectedKey == -1)
        {
            cmbSpeeds.SelectedIndex = 0;
        }
    }

    private void cmbSpeeds_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The relay list must be resized before the selectors are rebound from it.
        UpdateAmountOfRelais();
        ShowHideRelaisConfigs();
    }

    private void FncSelector_Changed(object sender)
    {
        // The Tag holds the function-set key assigned in ShowHideRelaisConfigs; the replaced set
        // then gets a one-byte OppositLvl, the TOGGLE action and level 255, whatever the selector
        // held.
        var id = (int)((FncSelector)sender).Tag;
        (mVentilationFunction)
            .FunctionSetList[id] = ((FncSelector)sender)
            .GetTTFncSet();

        mVentilationFunction
            .FunctionSetList[id]
            .OppositLvl = new byte[1];
        mVentilationFunction
            .FunctionSetList[id]
            .Act = Actions.TOGGLE;
        mVentilationFunction
            .FunctionSetList[id]
            .Lvl = 255;
    }


    private void btnOk_Click(object sender, EventArgs e)
    {
        if (!IsValid())
        {
            // Returning here keeps the dialog open for correction.
            MessageBox.Show(mParentForm.FrmMain.RsmText.GetString("msbText95"), $"CYLADEX {mParentForm.FrmMain.RsmPro.GetString("Domotic_System")}");
            return;
        }

        okCancelPanel1.OKButton.Focus();

        // NewDevice is set before the fan is handed to AddFanFunction, so GetNewDevice sees it
        // once the dialog closes.
        NewDevice = mVentilationFunction;
        ProsoftWorkspaceContext.Current.DoipTableManager.AddFanFunction(mVentilationFunction);

        mParentForm?.FrmMain.SetSaved(false);

        Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        // Called for both new and edited fans, with the cloned or created object.
        ProsoftWorkspaceContext.Current.DoipTableManager.CancelNewDevice(mVentilationFunction);
        Close();
    }

    public TTDevice GetNewDevice()
    {
        // Exposes NewDevice as a TTDevice for INewDeviceScreen.
        return NewDevice;
    }
}
