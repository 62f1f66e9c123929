/*
 * Sets up a dialog for editing a serial receive code of an AV device, fed by a receive code, the
 * device and an id. The constructor works on the object returned by Clone, fills the protocol
 * combo boxes through InitTTComboboxen and its two helper routines, then runs InitForm, which
 * resets the controls and lays out the sample grid. The device's protocol string and its
 * IsAsciiProtocol/IsHexProtocol flags decide which protocol keys each combo gets and how the
 * sample is entered. RmText supplies every caption. The combos must be filled before InitForm
 * selects NOT_DEFINED in each of them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.prosoft.albenor.resources;

namespace be.cyladex.nbtbase.albenor.albenor
{
    public partial class FrmRcvCodeDetails : System.Windows.Forms.Form
    {
        #region "CONSTANTS"

        private const int MAX_CHAR_LEN_DATA = 50;

        /// <summary>
        /// Consecutive index constants 0 through 8, followed by 10; no name here takes the value 9.
        /// </summary>
        private const int MIN_POS_IN_MSG      = 0;
        private const int MAX_POS_IN_MSG      = 1;
        private const int START_DELIMITER     = 2;
        private const int HOEVEELSTE_DELIMITER= 3;
        private const int END_DELIMITER       = 4;
        private const int ASCII_OR_OTHER = 5;
        private const int VALUE_OR_TRANSLATION_ARRAY = 6;
        private const int NR_OF_SKIPS_AFTER_DELIMITER = 7;
        private const int MAX_LEN_ASCII_STRING      = 8;
        private const int DELIMITER_BYTES_CNT = 10;

        /// <summary>
        /// TRANSLATION_ARRAY and ASCII share the value 1 and DIRECT_VALUE is 0, so a stored 1 only
        /// has meaning together with the setting it belongs to.
        /// </summary>
        private const int TRANSLATION_ARRAY = 1;
        private const int DIRECT_VALUE      = 0;
        private const int ASCII             = 1;

        /// <summary>
        /// Protocol keys stored in the CmbObject items and read back through SelectedKey.
        /// NOT_DEFINED (0) is the one key every protocol combo receives, whatever the device
        /// protocol. The other keys depend on the device.
        /// </summary>
        private const int NOT_DEFINED = 0;
        private const int POS_REL     = 1;
        private const int DELIM       = 2;
        private const int SINGLE      = 3;
        private const int DISPLAY_CHARS_FROM_POS = 4;
        private const int DISPLAY_CHARS_EXACTLY = 5;

        /// <summary>
        /// Decimal byte codes kept as strings. CODING_SINGLE_POSSIBILITY is the text form of the
        /// same number as BYTE_NO_POSSIBILITY, 255.
        /// </summary>
        private const string CODING_DELIM_IP        = "252";
        private const string coding_253 = "253";
        private const string CODING_DELIM_RS232     = "254";
        private const string CODING_SINGLE_POSSIBILITY = "255";

        /// <summary>
        /// A code byte that matches anything, such as a blank end delimiter.
        /// </summary>
        private const byte BYTE_NO_POSSIBILITY = 255;

        /// <summary>
        /// Values put in the Tag of each sample grid cell; InitSampleCodeDataGrid marks every new
        /// cell VARIABLE.
        /// </summary>
        private const int VARIABLE = 1;
        private const int IDENTIFIER = 2;
        
        #endregion


        /// <summary>
        /// Background colour paired with the VARIABLE tag: each new sample cell gets both at once.
        /// </summary>
        private System.Drawing.Color VARColor = System.Drawing.Color.White;
        private System.Drawing.Color FIXIDColor = System.Drawing.Color.LightGray;

        private byte[][] SrcNrSignat;
        private byte[][] ZoneNrSignat;

        /// <summary>
        /// Working receive code, taken from Clone on the constructor's argument, so this form's
        /// calls go to the cloned object and not through the rcvcode reference.
        /// </summary>
        private SerialReceiveCode mRcvCode;
        /// <summary>
        /// Device whose mProtocolAsString, IsAsciiProtocol and IsHexProtocol decide which protocol
        /// choices and which sample-entry controls the form offers.
        /// </summary>
        private SerialTypeAV mDevice;
        private int mRcvCodeID;

        #region "Labels for power"
        /// <summary>
        /// One-byte buffers, allocated at construction.
        /// </summary>
        private byte[] PwrValOFF = new byte[1];
        private byte[] PwrValON = new byte[1];

        #endregion

        #region "Like declaration"

        /// <summary>
        /// Each begin and end delimiter buffer holds a single byte, allocated at construction.
        /// </summary>
        private byte[] ZoneBgnDelim = new byte[1];
        private byte[] ZoneEndDelim = new byte[1];
        private ReceiveCodePart Zonepart;

        private byte[] SrcBgnDelim = new byte[1];
        private byte[] SrcEndDelim = new byte[1];
        private ReceiveCodePart Srcpart;

        private byte[] PwrBgnDelim = new byte[1];
        private byte[] PwrEndDelim = new byte[1];
        private ReceiveCodePart Pwrpart;

        private byte[] VolBgnDelim = new byte[1];
        private byte[] VolEndDelim = new byte[1];
        private ReceiveCodePart Volpart;

        private byte[] Line1BgnDelim = new byte[1];
        private byte[] Line1EndDelim = new byte[1];
        private ReceiveCodePart Line1part;

        private byte[] Line2BgnDelim = new byte[1];
        private byte[] Line2EndDelim = new byte[1];
        private ReceiveCodePart Line2part;

        private ReceiveCodePart SignaturePart;
        private ReceiveCodePart SamplePart;

        #endregion

        /// <summary>
        /// Resource lookup for the ReceiveCodes texts. Every combo item caption is read through
        /// GetString with a key such as PROTOCOL_POS_REL.
        /// </summary>
        private ResourceManager RmText;
        private bool CancelEvent;
        private bool VariablesCreated;

        #region CodeControls

        private System.ComponentModel.IContainer components;
        private TabPage tbpLine2;
        private TabPage tbpSrc;
        private TabPage tbpZone;
        private TabControl tabControl1;
        private TabPage tbpPwr;
        private TabPage tbpVol;
        private TabPage tbpLine1;
        private TextBox txbLine1CharsDisplayed;
        private TextBox txbLine1DisplayCharsFromPos;
        private Label label16;
        private Label label15;
        private TextBox txbLine1NrPosSkip;
        private Label label11;
        private TextBox txbLine1NrDelimSkip;
        private Label label12;
        private TextBox txbLine1Delim;
        private Label label10;
        private TextBox txbZonePosinCode;
        private Label lblZonePosition;
        private Label lblPwrPosinCode;
        private TTComboBox cmbLine2Protocol;
        private TTComboBox cmbLine1Protocol;
        private TTComboBox cmbZoneProtocol;
        private GroupBox grbLine1Delim;
        private GroupBox grbLine1Pos;
        private TextBox txbLine2DisplayCharsFromPos;
        private TextBox txbLine2CharsDisplayed;
        private GroupBox grbLine2Delim;
        private Label lblLine2Delim;
        private Label lblLine2;
        private TextBox txbLine2NrDelimSkip;
        private Label label4;
        private TextBox txbLine2Delim;
        private TextBox txbLine2NrPosSkip;
        private GroupBox grbZonePos;
        public System.Windows.Forms.TextBox txbSampleCode;
        private System.Windows.Forms.TextBox txbSerialCodeName;
        private System.Windows.Forms.Label lblCodeName;
        private System.Windows.Forms.Label lblSample;
        private System.Windows.Forms.DataGridView dgvSampleCode;
        private System.Windows.Forms.ContextMenuStrip cxtmnuSampleCode;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDONTCARE;
        private System.Windows.Forms.GroupBox grbZoneValues;
        private System.Windows.Forms.DataGridView dgvZoneSignatures;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txbLine2EndCodeDelim;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txbLine1EndCodeDelim;
        private System.Windows.Forms.GroupBox grbLine1StraightForward;
        private System.Windows.Forms.TableLayoutPanel tlpMainContentPanel;
        private System.Windows.Forms.ToolTip toolTip1;


        private System.Windows.Forms.TableLayoutPanel tlpLine2;
        private System.Windows.Forms.GroupBox grbLine2StraightForward;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grbLine2Protocol;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox grbLine2Pos;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TableLayoutPanel tlpLine1;
        private System.Windows.Forms.GroupBox grbLine1Protocol;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.GroupBox grbZoneProtocol;
        private System.Windows.Forms.Label lblZoneProtocol;
        private System.Windows.Forms.TableLayoutPanel tlpZone;
        private Label lblVAR;
        private Panel pnlUnknown;
        private GroupBox grbZoneDelim;
        private Label lblZoneStopCharacter;
        private TextBox txbZoneEndDelim;
        private Label lblZoneDelimiter;
        private TextBox txbZoneDelim;
        private Label lblZoneDelimiterCount;
        private TextBox txbZoneNrDelimSkip;
        private Label lblZoneDelimiterSkip;
        private TextBox txbZoneNrPosSkip;
        private TableLayoutPanel tlpSource;
        private GroupBox grbSrcValues;
        private DataGridView dgvSrcSignatures;
        private GroupBox grbSourceProtocol;
        private Label lblSourceProtocol;
        private TTComboBox cmbSrcProtocol;
        private GroupBox grbSrcPos;
        private TextBox txbSrcPosinCode;
        private Label lblSrcPosition;
        private GroupBox grbSrcDelim;
        private Label lblSourceStopCharacter;
        private TextBox txbSrcEndDelim;
        private Label lblSourceDelimiter;
        private TextBox txbSrcDelim;
        private Label lblSourceDelimiterCount;
        private TextBox txbSrcNrDelimSkip;
        private Label lblSourceDelimiterSkip;
        private TextBox txbSrcNrPosSkip;
        private GroupBox grbProtocolPower;
        private Label lblProtocolPower;
        private TTComboBox cmbPwrProtocol;
        private GroupBox grbPwrDelim;
        private Label label42;
        private TextBox txbPwrEndDelim;
        private Label label43;
        private TextBox txbPwrDelim;
        private Label label44;
        private TextBox txbPwrNrDelimSkip;
        private Label label45;
        private TextBox txbPwrNrPosSkip;
        private GroupBox grbPwrPos;
        private TextBox txbPwrPosinCode;
        private Label label25;
        private GroupBox grbPowerConfig;
        private Label lblPwrOFF;
        private Label lblPwrON;
        private TextBox txbPwrOFFVal;
        private TextBox txbPwrONVal;
        private FlowLayoutPanel flowLayoutPanel1;
        private TableLayoutPanel tlpPower;
        private GroupBox grbPwrFix;
        private Label lblPwrValue;
        private TTComboBox cmbPowerValue;
        private TableLayoutPanel tlpVolume;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn ClmnZone;
        private DataGridViewTextBoxColumn ClmnSignature;
        private Label label26;
        private TextBox txbMaxLenLine2;
        private Label lblSourceMaxLength;
        private TextBox txbMaxSrcLen;
        private Label lblZoneMaxLength;
        private TextBox txbMaxLenZone;
        private Label label7;
        private TextBox txbMaxLenPwr;
        private Label label24;
        private TextBox txbMaxLenLine1;
        private Label lblFIXID;
        private Panel pnlFixID;
        private ToolStripMenuItem toolStripMenuItemID;
        private OKCancelPanel pnlOKCancel;
        private TableLayoutPanel tlpCodeDefinition;
        private Panel pnlCodeName;
        private Panel pnlSampleCode;

        private Panel pnlVariableOrDontCare;
        private Panel pnlIdentifier;
        private GroupBox grbCodeDefinition;
        private TableLayoutPanel tlpZonePositionInfo;
        private Panel pnlZonePositionInfo1;
        private TableLayoutPanel tlpZoneDelimiter;
        private Panel pnlZoneDelimiter1;
        private Panel pnlZoneDelimiter2;
        private Panel pnlZoneDelimiter3;
        private Panel pnlZoneDelimiter4;
        private Panel pnlZoneDelimiter5;
        private TableLayoutPanel tlpZoneProtocol;
        private Panel pnlZoneProtocol;
        private TableLayoutPanel tlpSourceDelimiter;
        private Panel pnlSourceDelimiter1;
        private Panel pnlSourceDelimiter2;
        private Panel pnlSourceDelimiter3;
        private Panel pnlSourceDelimiter4;
        private Panel pnlSourceDelimiter5;
        private TableLayoutPanel tlpSourcePosition;
        private Panel pnlSourcePosition;
        private TableLayoutPanel tlpProtocolSource;
        private Panel pnlProtocolSource;
        private TableLayoutPanel tlpPowerValue;
        private Panel pnlPowerValue;
        private TableLayoutPanel tlpPowerPosition;
        private Panel pnlPowerPosition;
        private TableLayoutPanel tlpPowerDelimiter;
        private Panel pnlPowerDelimiter5;
        private Panel pnlPowerDelimiter4;
        private Panel pnlPowerDelimiter3;
        private Panel pnlPowerDelimiter2;
        private Panel pnlPowerDelimiter1;
        private TableLayoutPanel tlpProtocolPower;
        private Panel pnlProtocolPower;
        private TableLayoutPanel tlpPowerValues;
        private Panel pnlPowerValues1;
        private Panel pnlPowerValues2;
        private GroupBox grbVolPosinCode;
        private TableLayoutPanel tlpVolumePosition;
        private Panel pnlVolumePosition;
        private Label lblVolPosinCode;
        private TextBox txbVolPosinCode;
        private GroupBox grbVolFix;
        private TableLayoutPanel tlpVolumeLevel;
        private Panel pnlVolumeLevel;
        private Label lblVolValue;
        private ComboBox cmbVolValue;
        private GroupBox grbProtocolVolume;
        private TableLayoutPanel tlpVolumeProtocol;
        private TTComboBox cmbVolProtocol;
        private Panel panel1;
        private Label label27;
        private GroupBox grbVolDelim;
        private TableLayoutPanel tlpVolumeDelimiter;
        private Panel pnlVolumeDelimiter5;
        private Label label8;
        private Panel pnlVolumeDelimiter4;
        private Label label19;
        private Panel pnlVolumeDelimiter3;
        private Label label20;
        private Panel pnlVolumeDelimiter2;
        private Label label17;
        private TextBox txbVolDelim;
        private TextBox txbVolEndDelim;
        private TextBox txbMaxLenVol;
        private TextBox txbVolNrDelimSkip;
        private TextBox txbVolNrPosSkip;
        private Panel pnlVolumeDelimiter1;
        private Label label21;
        private GroupBox grbVolumeConfig;
        private TableLayoutPanel tlpVolumeRange;
        private Panel pnlVolumeMaximum;
        private Label label9;
        private Panel pnlVolumeMinimum;
        private Label label14;
        private TextBox txbVolMinValue;
        private TextBox txbVolMaxValue;
        private TableLayoutPanel tlpLine1Characters;
        private Panel pnlLine1Characters;
        private TableLayoutPanel tlpLine1Protocol;
        private Panel panel2;
        private TableLayoutPanel tlpLine1Position;
        private Panel pnlLine1Position;
        private TableLayoutPanel tlpLine1Delimiter;
        private Panel pnlLine1Delimiter5;
        private Panel pnlLine1Delimiter4;
        private Panel pnlLine1Delimiter3;
        private Panel pnlLine1Delimiter2;
        private Panel pnlLine1Delimiter1;
        private TableLayoutPanel tlpLine2Characters;
        private Panel pnlLine2Characters;
        private TableLayoutPanel tlpLine2Protocol;
        private Panel pnlLine2Protocol;
        private TableLayoutPanel tlpLine2Delimiter;
        private Panel pnlLine2Delimiter5;
        private Panel pnlLine2Delimiter1;
        private Panel pnlLine2Delimiter2;
        private Panel pnlLine2Delimiter3;
        private Panel pnlLine2Delimiter4;
        private TableLayoutPanel tlpLine2Position;
        private Panel pnlLine2Position;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private GroupBox grbZoneSinglePos;
        private TTComboBox cmbZoneSinglePos;
        private Label labelZoneSinglePos;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel3;
        private GroupBox grbSrcSinglePos;
        private TableLayoutPanel tlpSrcSinglePos;
        private Panel panel4;
        private Label labelSrcSinglePos;
        private TTComboBox cmbSrcSinglePos;
        #endregion

        /// <summary>
        /// Takes the receive code to edit, the device that decides the protocol choices, and an id
        /// kept in mRcvCodeID.
        /// </summary>
        public FrmRcvCodeDetails(SerialReceiveCode rcvcode, SerialTypeAV Device, int RcvCodeID)
        {
            // This assignment sits outside the try block, so an exception here propagates to
            // whoever creates the form instead of being shown in a message box.
            RmText = new ResourceManager("be.cyladex.prosoft.albenor.resources.ReceiveCodes", Assembly.GetAssembly(typeof(be.cyladex.prosoft.albenor.resources.ReceiveCodes)));
            mRcvCode = rcvcode.Clone();
            mDevice = Device;
            mRcvCodeID = RcvCodeID;
            // InitializeComponent creates the controls, so every later step can use pnlOKCancel,
            // the combo boxes and the grid.
            this.InitializeComponent();
            ScreenPlacement.KeepOnScreen(this);
            // Enter in the dialog triggers the panel's OK button, and the OK click handler is
            // wired on the next line. Both happen before the try block, so they are in place even
            // when initialisation fails and OK gets disabled.
            this.AcceptButton = pnlOKCancel.OKButton;
            pnlOKCancel.OKButton.Click += new EventHandler(OKButton_Click);
            // An exception in any step below skips the remaining steps and is caught and shown,
            // and the dialog opens with OK disabled.
            try
            {
                // Must run before InitForm, whose SelectedKey assignments need the items added
                // here.
                this.InitTTComboboxen();

                this.InitForm();
                this.InitReceiveCode();
                // Called on mRcvCode after InitReceiveCode and before the two Interpret calls;
                // reordering these calls changes the state each one sees.
                mRcvCode.DeleteAllCodeParts();
                this.InterpretSignatureSamplePart();
                this.InterpretZonePart(false);
            }
            catch (Exception ex)
            {
                pnlOKCancel.OKButton.Enabled = false;
                TTMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// initialiseert de ttcombobxen hier
        /// </summary>
        private void InitTTComboboxen()
        {
            initTTZoneSourceCombobox(cmbZoneProtocol);
            initTTZoneSourceCombobox(cmbSrcProtocol);


            //power en volume(er worden ook waarden toegevoegd die het resultaat zijn van de andere protocols)
            cmbPwrProtocol.AddItem(new CmbObject(NOT_DEFINED, RmText.GetString("PROTOCOL_NOT_DEFINED")));
            // Power choices by protocol string: ASCII and HEX get SINGLE then POS_REL, IPASCII
            // gets DELIM then SINGLE, and IPHEX gets SINGLE then POS_REL. Any other string leaves
            // NOT_DEFINED as the only power choice. The comparisons are exact and case-sensitive,
            // so "ascii" falls through.
            if ((mDevice.mProtocolAsString == "ASCII" || mDevice.mProtocolAsString == "HEX"))
            {
                cmbPwrProtocol.AddItem(new CmbObject(SINGLE, RmText.GetString("PROTOCOL_SINGLE")));
                cmbPwrProtocol.AddItem(new CmbObject(POS_REL, RmText.GetString("PROTOCOL_POS_REL")));
            }
            else if (mDevice.mProtocolAsString == "IPASCII")
            {
                cmbPwrProtocol.AddItem(new CmbObject(DELIM, RmText.GetString("PROTOCOL_DELIM")));
                cmbPwrProtocol.AddItem(new CmbObject(SINGLE, RmText.GetString("PROTOCOL_SINGLE")));
            }
            else if (mDevice.mProtocolAsString == "IPHEX")
            {
                cmbPwrProtocol.AddItem(new CmbObject(SINGLE, RmText.GetString("PROTOCOL_SINGLE")));
                cmbPwrProtocol.AddItem(new CmbObject(POS_REL, RmText.GetString("PROTOCOL_POS_REL")));
            }

            cmbVolProtocol.AddItem(new CmbObject(NOT_DEFINED, RmText.GetString("PROTOCOL_NOT_DEFINED")));
            // Unlike the power list, HEX is not tested here. It lands in the else branch with
            // SINGLE and POS_REL, as does any unrecognised protocol string. ASCII and IPASCII both
            // get SINGLE and DELIM, and IPHEX gets only POS_REL.
            if ((mDevice.mProtocolAsString == "ASCII"))
            {
                cmbVolProtocol.AddItem(new CmbObject(SINGLE, RmText.GetString("PROTOCOL_SINGLE")));
                cmbVolProtocol.AddItem(new CmbObject(DELIM, RmText.GetString("PROTOCOL_DELIM")));
            }
            else if (mDevice.mProtocolAsString == "IPASCII")
            {
                cmbVolProtocol.AddItem(new CmbObject(SINGLE, RmText.GetString("PROTOCOL_SINGLE")));
                cmbVolProtocol.AddItem(new CmbObject(DELIM, RmText.GetString("PROTOCOL_DELIM")));
            }
            else if (mDevice.mProtocolAsString == "IPHEX")
            {
                cmbVolProtocol.AddItem(new CmbObject(POS_REL, RmText.GetString("PROTOCOL_POS_REL")));
            }
            else
            {
                cmbVolProtocol.AddItem(new CmbObject(SINGLE, RmText.GetString("PROTOCOL_SINGLE"))); //Hier kunnen waarden ingegeven worden die het resultaat zijn van de andere protocols
                cmbVolProtocol.AddItem(new CmbObject(POS_REL, RmText.GetString("PROTOCOL_POS_REL")));
            }

            // The two display-line combos are chosen by the IsAsciiProtocol and IsHexProtocol
            // flags rather than by the protocol string.
            initTTLineComboBox(cmbLine1Protocol);
            initTTLineComboBox(cmbLine2Protocol);
        }

        /// <summary>
        /// Fills the zone or source protocol combo: NOT_DEFINED first, then POS_REL for ASCII or
        /// HEX, SINGLE and DELIM for IPASCII, SINGLE and POS_REL for IPHEX, and nothing more for
        /// another string. Example: an IPASCII device gets keys 0, 3, 2 in that order.
        /// </summary>
        private void initTTZoneSourceCombobox(TTComboBox cmb)
        {
            cmb.AddItem(new CmbObject(NOT_DEFINED, RmText.GetString("PROTOCOL_NOT_DEFINED")));
            if (mDevice.mProtocolAsString == "ASCII" || mDevice.mProtocolAsString == "HEX")
            {
                cmb.AddItem(new CmbObject(POS_REL, RmText.GetString("PROTOCOL_POS_REL")));
            }
            else if (mDevice.mProtocolAsString == "IPASCII")
            {
                cmb.AddItem(new CmbObject(SINGLE, RmText.GetString("PROTOCOL_SINGLE")));
                cmb.AddItem(new CmbObject(DELIM, RmText.GetString("PROTOCOL_DELIM")));
            }
            else if (mDevice.mProtocolAsString == "IPHEX")
            {
                cmb.AddItem(new CmbObject(SINGLE, RmText.GetString("PROTOCOL_SINGLE")));
                cmb.AddItem(new CmbObject(POS_REL, RmText.GetString("PROTOCOL_POS_REL")));
            }
        }

        /// <summary>
        /// Fills a display-line combo from the device flags. The ASCII test comes first, so the hex
        /// branch is skipped whenever IsAsciiProtocol is true. With neither flag set, only
        /// NOT_DEFINED is offered. Example: an ASCII device gets keys 0, 2, 4, 5.
        /// </summary>
        private void initTTLineComboBox(TTComboBox cmb)
        {
            cmb.AddItem(new CmbObject(NOT_DEFINED, RmText.GetString("PROTOCOL_NOT_DEFINED")));
            if (mDevice.IsAsciiProtocol)
            {
                cmb.AddItem(new CmbObject(DELIM, RmText.GetString("PROTOCOL_DELIM")));
                cmb.AddItem(new CmbObject(DISPLAY_CHARS_FROM_POS, RmText.GetString("PROTOCOL_DISPLAY_CHARS_FROM_POS")));
                cmb.AddItem(new CmbObject(DISPLAY_CHARS_EXACTLY, RmText.GetString("PROTOCOL_DISPLAY_CHARS_EXACTLY")));
            }
            else if (mDevice.IsHexProtocol)
            {
                // In this case only the last two options are possible.
                cmb.AddItem(new CmbObject(DISPLAY_CHARS_FROM_POS, RmText.GetString("PROTOCOL_DISPLAY_CHARS_FROM_POS")));
                cmb.AddItem(new CmbObject(DISPLAY_CHARS_EXACTLY, RmText.GetString("PROTOCOL_DISPLAY_CHARS_EXACTLY")));
            }
        }

        #region "Init form"

        private void InitForm()
        {
            // Any exception ends the remaining steps of this method and is absorbed by the empty
            // catch. It never reaches the constructor's handler, so OK stays enabled.
            try
            {
                // Each init routine adds NOT_DEFINED first, so this key always has a matching item
                // in all six combos, provided InitTTComboboxen has already run.
                cmbZoneProtocol.SelectedKey = NOT_DEFINED;
                cmbSrcProtocol.SelectedKey = NOT_DEFINED;
                cmbPwrProtocol.SelectedKey = NOT_DEFINED;
                cmbVolProtocol.SelectedKey = NOT_DEFINED;
                cmbLine1Protocol.SelectedKey = NOT_DEFINED;
                cmbLine2Protocol.SelectedKey = NOT_DEFINED;

                // Default ranges, written as text: volume 0 to 100, power OFF value 0 and ON value
                // 1.
                txbVolMinValue.Text = "0";
                txbVolMaxValue.Text = "100";
                txbPwrOFFVal.Text = "0";
                txbPwrONVal.Text = "1";

                // Exactly one of the two sample context menu items starts checked: don't-care is
                // on and identifier is off.
                this.toolStripMenuItemDONTCARE.Checked = true;
                this.toolStripMenuItemID.Checked = false;

                // Default for a device that is not ASCII: the sample text box and its label are
                // hidden and the grid is editable, so the sample is entered in the grid cells.
                txbSampleCode.Visible = false;
                lblSample.Visible = false;
                dgvSampleCode.ReadOnly = false;
                // For an ASCII device the text box and label are shown and the grid becomes
                // read-only, so the sample is typed as text instead of cell by cell.
                if (mDevice.IsAsciiProtocol == true)
                {
                    txbSampleCode.Visible = true;
                    lblSample.Visible = true;
                    dgvSampleCode.ReadOnly = true;
                }

                // The grid layout is set before InitZoneAndSourceValues runs; for a device that is
                // not hex, the grid keeps its designer layout.
                this.InitSampleCodeDataGrid();

                this.InitZoneAndSourceValues();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Lays out the sample grid for hex devices as one row of 200 editable cells, one column
        /// per numbered position.
        /// </summary>
        private void InitSampleCodeDataGrid()
        {
            if (mDevice.IsHexProtocol == true)
            {
                // Existing rows and columns are cleared first, so the grid ends with exactly 200
                // columns and one row even if the designer defined some.
                if (dgvSampleCode.Rows.Count > 0)
                {
                    dgvSampleCode.Rows.Clear();
                }
                if (dgvSampleCode.Columns.Count > 0)
                {
                    dgvSampleCode.Columns.Clear();
                }

                // Each call adds another subscription. In the flow shown, this method runs only
                // from InitForm, which the constructor calls once.
                dgvSampleCode.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvSampleCode_EditingControlShowing);

                for (int i = 0; i < 200; i++)
                {
                    DataGridViewColumn column = new DataGridViewColumn();
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    column.CellTemplate = cell;
                    // Headers count from 1 and names from 0. Example: i = 0 gives header "1" and
                    // name "Clmn0"; i = 199 gives header "200" and name "Clmn199".
                    column.HeaderText = (i + 1).ToString();
                    column.Name = "Clmn" + i.ToString();
                    column.Visible = true;
                    column.Width = 30;
                    dgvSampleCode.Columns.Add(column);
                }
                // The row is added only after all columns exist, so it gets one cell per column,
                // 200 in all.
                dgvSampleCode.Rows.Add();
                // Every cell starts as VARIABLE on a white background. The tag and colour are set
                // together, so a cell's look matches its tag.
                for (int i = 0; i < dgvSampleCode.Rows[0].Cells.Count; i++)
                {
                    dgvSampleCode.Rows[0].Cells[i].Tag = VARIABLE;
                    dgvSampleCode.Rows[0].Cells[i].Style.BackColor = VARColor;
                }
            }
        }

        #endregion
    }
}
