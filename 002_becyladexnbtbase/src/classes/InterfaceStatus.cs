/*
 * Holds the scan result and firmware state of one interface found at a central-unit/bus/address
 * position and shows it as a row in a DataGridView. The constructor stores the raw scan data
 * (error byte, expected TDS, part index, installed version per part). SetInterface then compares
 * it with a TTInterface definition to fill the status and info texts. Assigning
 * ApplicationVersionInfo builds UpgradeParts, which drive UpgradeAvailable, the upgrade cell,
 * DoUpgrade and Cancel, and these raise the upgrade events. GetDataGridViewRow has to run before
 * the memory-report methods, because they write into the row it stores; the Upgrading,
 * QueuePosition and TotalUpgradeProgress setters also refresh that row when it exists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.forms.Controls;
using System;

namespace be.cyladex.nbtbase.classes
{

    /// <summary>
    /// Only QueuePosition and TotalUpgradeProgress raise PropertyChanged; Upgrading changes update
    /// the grid cell but send no notification.
    /// </summary>
    public class InterfaceStatus : INotifyPropertyChanged
    {

        /// <summary>
        /// Raised by Cancel, DoUpgrade and FireFinishEvent; each is skipped when it has no
        /// subscribers.
        /// </summary>
        public event UpgradeCancelReportHandler UpgradeCancelEvent;

        public event UpgradeStartReportHandler UpgradeStartEvent;

        public event UpgradeFinishedHandler UpgradeFinishedEvent;


        /// <summary>
        /// Bitmask of part numbers being upgraded: bit n stands for part n, and 0 means no upgrade
        /// is running.
        /// </summary>
        private int _upgrading;
        public int Upgrading
        {
            get
            { return _upgrading; }
            set
            {

                // Writing the same value returns before anything else, so the cell is not
                // refreshed.
                if (_upgrading == value) { return; }

                _upgrading = value;
                // The upgrade cell is rewritten only when the mask drops to 0, so it shows the
                // queue, version or "Upgrade" text again instead of the progress percentage.
                if (_upgrading == 0 && mRow != null)
                {
                    mRow.Cells[UPGRADE_COLUMN_INDEX].Value = GetVersionString();
                }
            }

        }

        /// <summary>
        /// Starts at short.MinValue, so GetVersionString shows no "Q=" text until a position of 0
        /// or more is set.
        /// </summary>
        private int _queuePosition = short.MinValue;
        public int QueuePosition
        {
            get
            { return _queuePosition; }
            set
            {

                // Equal values are ignored, so no notification is raised and the cell is not
                // rewritten.
                if (_queuePosition == value) { return; }

                _queuePosition = value;
                RaisePropertyChanged("QueuePosition");
                if (mRow != null)
                {
                    mRow.Cells[UPGRADE_COLUMN_INDEX].Value = GetVersionString();
                }
            }

        }


        private IDictionary<int, be.cyladex.g3.proto.endpoints.ApplicationInfo> _applicationVersionInfo;
        public IDictionary<int, be.cyladex.g3.proto.endpoints.ApplicationInfo> ApplicationVersionInfo
        {
            get { return _applicationVersionInfo; }
            set
            {
                // There is no equality check, so every assignment runs InitUpgrade again.
                // HWversion must already be set, because InitUpgrade uses it as the lookup key.
                _applicationVersionInfo = value;
                InitUpgrade();
            }
        }


        /// <summary>
        /// One entry per firmware part that the current application info offers; InitUpgrade
        /// rebuilds the list.
        /// </summary>
        public List<InterfaceUpgradePartInfo> UpgradeParts = new List<InterfaceUpgradePartInfo>();

        private int mTotalUpgradeProgress;
        public int TotalUpgradeProgress
        {
            get { return mTotalUpgradeProgress; }
            set
            {

                // Equal values are ignored, so neither the notification nor the cell text changes.
                if (mTotalUpgradeProgress == value) { return; }
                mTotalUpgradeProgress = value;


                RaisePropertyChanged(TotalProgressPropertyName);
                if (mRow != null)
                {
                    // The upgrade column shows the percentage, for example 42 becomes "42%". It
                    // keeps that text until a later Upgrading, QueuePosition, Cancel or DoUpgrade
                    // call rewrites it.
                    mRow.Cells[UPGRADE_COLUMN_INDEX].Value = value + "%";
                }
            }

        }

        /// <summary>
        /// Holds the string "TotalUpgradeProgress", so listeners can compare it with
        /// PropertyChangedEventArgs.PropertyName.
        /// </summary>
        public static string TotalProgressPropertyName = nameof(TotalUpgradeProgress);

        /// <summary>
        /// Single-bit flags tested against mStatusBytes[1] by GetRegisterStatusList and
        /// HasADConvertorError.
        /// </summary>
        private const int STATUS_TSENS_MALFUNCTION = 1;
        private const int STATUS_DCDC_OVERHEAT = 2;
        private const int STATUS_EXTERNAL_OVERRIDE = 4;
        private const int STATUS_VOLTAGE_TOLOW = 8;
        private const int STATUS_ADC_MALFUNCTION = 16;
        private const int STATUS_MOTION_MALFUNCTION = 32;

        /// <summary>
        /// Null until SetInterface receives a definition, and hasIndexError and hasTDSError treat
        /// null as a mismatch.
        /// </summary>
        private TTInterface mInterface;
        /// <summary>
        /// Set by GetDataGridViewRow; the setters and Cancel/DoUpgrade check it for null, but the
        /// memory-report methods use it without a check.
        /// </summary>
        private DataGridViewRow mRow;


        /// <summary>
        /// Null after construction; while it is null, ContainsError and HasADConvertorError return
        /// false and the row shows no Details button.
        /// </summary>
        private byte[] mStatusBytes;

        /// <summary>
        /// Installed version per part, indexed by part number (15 slots); a 0 byte is treated as
        /// "no version" by GetVersionString and UpgradeAvailable.
        /// </summary>
        private byte[] mVersieBytes;


        /// <summary>
        /// Expected TDS from the scan; 0 turns off the TDS comparison in hasTDSError.
        /// </summary>
        public short mTDS;
        public BusAdres mAdres;

        private string mName;
        private string mAttacedDevice;
        private string StatusString;

        private static string INT_MALFUNCTION = "Interface Malfunction";
        private static string INT_ERROR = "Interface Error";
        private static string INT_MESSAGE = "Interface Message";
        private static string INT_WARNING = "Interface Warning";
        /// <summary>
        /// Fifth cell of the row built by GetDataGridViewRow, the one that receives
        /// GetVersionString's text.
        /// </summary>
        private static int UPGRADE_COLUMN_INDEX = 4;


        /// <summary>
        /// Values up to 100 are read as a retry count; values above 100 are error codes (see
        /// GetErrorString), and they also block UpgradeAvailable.
        /// </summary>
        internal byte mError;
        /// <summary>
        /// Expected part index; 0 turns off the comparison in hasIndexError, and 1 gives the "first
        /// part" wording.
        /// </summary>
        internal byte mIndex;
        /// <summary>
        /// Key into ApplicationVersionInfo, and the ceiling for the hardware versions accepted by
        /// UpgradeAvailable.
        /// </summary>
        internal byte HWversion;
        internal byte TableVersion;
        /// <summary>
        /// Bus voltage from the scan; null leaves the voltage cell empty and adds no voltage line
        /// to the status list.
        /// </summary>
        private float? voltate;
        /// <summary>
        /// Part numbers given to the constructor; when it is not null they also decide which parts
        /// InitUpgrade marks for inclusion.
        /// </summary>
        private List<byte> _parts;
        /// <summary>
        /// Looks up the MainForm resource strings in the assembly that contains ProsoftNames.
        /// </summary>
        private static System.Resources.ResourceManager RsmText = new System.Resources.ResourceManager("be.cyladex.resources.Resources.MainForm",
                                   typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);

        private string InfoString = "";
        /// <summary>
        /// Read by GetDataGridViewRow: 1, 2 and 3 show "Waiting", "Ready" and "Error"; any other
        /// value leaves the progress cell empty.
        /// </summary>
        private byte memoryProgressStatus = 0;

        /// <summary>
        /// Sentinel object used as the progress cell's Tag, so the memory-report methods can find
        /// that cell by reference equality.
        /// </summary>
        private object _memoryCellTracker = new object();


        /// <summary>
        /// softwareVersion must have at least one entry and at most 15, or indexing throws. A
        /// non-null parts list must not be empty, because Max() throws on an empty sequence.
        /// </summary>
        public InterfaceStatus(byte centralUnit, byte busNr, short address, byte error, short tds, IList<byte> softwareVersion,List<byte> parts, byte index, float? voltate)
        {
            _parts = parts;
            mName = "???";
            // Stays "OK" unless SetInterface records an error.
            StatusString = RsmText.GetString("OK");

            int busnr = busNr;
            int address2 = address;
            // Folds a negative short back into the byte range, for example -1 becomes 255.
            if (address2 < 0)
            {
                address2 += 256;
            }
            this.voltate = voltate;
            mError = error;
            mAdres = new BusAdres(centralUnit, busnr, address2);
            mTDS = tds;
            mIndex = index;
            mVersieBytes = new byte[15];
            mStatusBytes = null;
            mVersieBytes[0] = softwareVersion[0];
            if (softwareVersion.Count > 1)
            {
                for (int i = 1; i < softwareVersion.Count; i++)
                {
                    mVersieBytes[i] = softwareVersion[i];
                }
            }

            if (parts != null)
            {
                // Marks every bit from 0 up to the highest listed part, not only the listed parts.
                // For example, parts {0, 2} give Max 2 and three iterations, so Upgrading becomes
                // 1|2|4 = 7.
                int partsToAdd = parts.Max() + 1;

                for (byte i = 0; i < partsToAdd; i++)
                {
                    Upgrading = Upgrading = Upgrading | (1 << i);
                }
            }

        }

        /// <summary>
        /// Rebuilds UpgradeParts from the ApplicationInfo stored under HWversion. With no info or
        /// no matching key it returns before Clear, so the old parts stay in place.
        /// </summary>
        private void InitUpgrade()
        {
            if (ApplicationVersionInfo == null)
            {
                return;
            }

            if (!ApplicationVersionInfo.ContainsKey(HWversion))
            {
                return;
            }

            var applicationInfo = ApplicationVersionInfo[HWversion];
            UpgradeParts.Clear();
            // Autobus info maps each part number to an offered version and size. Any other case is
            // read as IP info, which has one application version for part 0.
            if (applicationInfo.InfoCase == be.cyladex.g3.proto.endpoints.ApplicationInfo.InfoOneofCase.AutobusInfo)
            {

                foreach (var info in applicationInfo.AutobusInfo.ApplicationPartVersionMapping)
                {
                    // The second argument is true when the offered version is higher than the
                    // installed byte for that part. For example, offered 7 against installed 5
                    // gives true. A part key of 15 or more falls outside mVersieBytes and throws.
                    var part = new InterfaceUpgradePartInfo(info.Key, info.Value.Version > mVersieBytes[info.Key], (byte)info.Value.Version)
                    {
                        TotalToSend = (int)info.Value.TotalBytes
                    };

                    // During an upgrade started from the constructor's part list, only the listed
                    // parts are included. Otherwise IncludeInUpgrade keeps whatever value
                    // InterfaceUpgradePartInfo gives it.
                    if (_parts != null && Upgrading > 0)
                    {
                        part.IncludeInUpgrade = _parts.Contains((byte)info.Key);
                    }

                    UpgradeParts.Add(part);
                }
            }
            else
            {
                var part = new InterfaceUpgradePartInfo(0, applicationInfo.IpInfo.ApplicationVersion > mVersieBytes[0], (byte)applicationInfo.IpInfo.ApplicationVersion);

                if (_parts != null && Upgrading > 0)
                {
                    part.IncludeInUpgrade = _parts.Contains(0); 
                }

                UpgradeParts.Add(part);
            }


        }



        /// <summary>
        /// Fills mName, StatusString and InfoString from the interface definition, or from the
        /// error byte alone when none is found.
        /// </summary>
        public void SetInterface(TTInterface interf)
        {
            if (interf != null)
            {
                SetExistingInterface(interf);
            }
            else
            {
                SetEmptyInterface();
            }
        }

        /// <summary>
        /// Takes effect only if it is called before SetInterface, because SetExistingInterface
        /// reads it when it builds mName.
        /// </summary>
        public void SetAttachedDevice(String name)
        {
            mAttacedDevice = name;
        }


        /// <summary>
        /// mName stays "???" here. Error bytes 111 and 128 fall through both branches and leave
        /// StatusString and InfoString unchanged.
        /// </summary>
        private void SetEmptyInterface()
        {
            mInterface = null;
            // A retry count (not an error code) while no definition matched means something
            // answered at this address that is not a known interface.
            if (mError <= 100)
            {
                StatusString = RsmText.GetString("ERROR");
                InfoString = RsmText.GetString("InterfaceFound");
                if (mTDS != 0)
                {
                    if (mIndex == 1)
                    {
                        InfoString = InfoString + " (TDS" + mTDS + ")";
                    }
                    else
                    {
                        InfoString = InfoString + " (TDS" + mTDS + ", second part)";
                    }
                }
            }
            else if (mError != 111 && mError != 128)
            {
                // For example, error 120 formats the resource BUS_ERROR_NR with 120.
                StatusString = RsmText.GetString("ERROR");
                InfoString = string.Format(RsmText.GetString("BUS_ERROR_NR"), mError);
            }
        }

        /// <summary>
        /// Checks, in this order: the retry count, then the TDS match, then the part-index match.
        /// Error codes above 100 skip the checks and show the code instead.
        /// </summary>
        private void SetExistingInterface(TTInterface interf)
        {
            mInterface = interf;

            //if an upgrade is performed on kaku tds, the interface don't know its tds
            if (Upgrading != 0 && mTDS == 0)
            {
                // Taking over the definition's TDS makes the hasTDSError check below pass for this
                // device.
                mTDS = interf.mTDS;
            }

            // The attached device name replaces the definition's name after the "TDS<n> " prefix.
            if (mAttacedDevice != null)
            {
                mName = "TDS" + interf.mTDS + " " + mAttacedDevice;
            }
            else
            {
                mName = "TDS" + interf.mTDS + " " + interf.mName;
            }

            if (mError <= 100)
            {
                if (mError != 0)
                {
                    // Starts InfoString with the retry count, for example 3 retries, followed by
                    // ", ". The texts below are appended to it or replace it.
                    InfoString = string.Format(RsmText.GetString("NumberOfTries") + ", ", mError);
                }

                // Index checks run only when the TDS matches. A TDS mismatch for 15018 or 15017
                // leaves the status "OK" and skips the index check too.
                if (hasTDSError())
                {
                    bool addStatus = true;


                    if (mTDS == 15018 || mTDS == 15017)
                    {
                        addStatus = false;
                    }



                    if (addStatus)
                    {
                        StatusString = RsmText.GetString("ERROR");
                        InfoString = InfoString + string.Format(RsmText.GetString("TDSFound"), "TDS" + mTDS);
                    }
                }
                else if (hasIndexError())
                {
                    // Set first so that every path below that does not return early ends as an
                    // error.
                    StatusString = RsmText.GetString("ERROR");

                    //In version 3.9 the AM and TTI are combined in one TDS. TDS 13610 has 2 extra bytes at the end with the AM version and firmware
                    if (mTDS == 13610 && GetVersion(0) < 4 && interf.mIndex == 2)
                    {
                        // Returning here keeps any retry-count prefix already in InfoString.
                        StatusString = RsmText.GetString("OK");
                        return;
                    }


                    // fix motor interface
                    if (mInterface != null && mInterface.mTDS == 12116 && mTDS == 0)
                    {
                        StatusString = RsmText.GetString("OK");
                        return;
                    }


                    // Both branches replace InfoString, which drops the retry-count prefix; they
                    // differ only in the part wording.
                    if (mIndex == 1)
                    {
                        InfoString = RsmText.GetString("InterfaceFound");

                        if (mTDS != 0)
                        {
                            InfoString = InfoString + " (TDS" + mTDS + ", first part)";
                        }

                    }
                    else
                    {
                        InfoString = RsmText.GetString("InterfaceFound");
                        if (mTDS != 0)
                        {
                            InfoString = InfoString + " (TDS" + mTDS + ", second part)";
                        }

                    }
                }
            }
            else
            {
                // For example, error 112 gives "ERROR (112)" with the send-timeout text, because
                // interf=true routes unknown codes to the "Status: " resource key instead of the
                // device table.
                StatusString = RsmText.GetString("ERROR") + " (" + mError + ")";
                InfoString = GetErrorString(mError, true);
            }
        }



        /// <summary>
        /// Mismatch if there is no definition, or if an expected index (not 0) differs from the
        /// definition's index.
        /// </summary>
        private bool hasIndexError()
        {
            if (mInterface == null)
            {
                return true;
            }
            else if (mIndex != 0 && mIndex != mInterface.mIndex)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Mismatch if there is no definition, or if an expected TDS (not 0) differs from the
        /// definition's TDS.
        /// </summary>
        private bool hasTDSError()
        {
            if (mInterface == null)
            {
                return true;
            }
            else if (mTDS != 0 && mTDS != mInterface.mTDS)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps bus-level error codes 101–128 to localized texts. Other codes go either to a
        /// resource key built as "Status: &lt;code&gt;" (interface rows) or to GetDeviceErrorString
        /// (devices).
        /// </summary>
        public static string GetErrorString(byte error, bool interf = false)
        {
            string sError = "";
            switch (error)
            {


                case 110:
                    sError = RsmText.GetString("DIAGNOSTICS_AUTOBUS_Busy");
                    break;
                case 111:
                case 128:
                    sError = RsmText.GetString("InterfaceNotFound");
                    break;
                case 112:
                    sError = RsmText.GetString("DIAGNOSTICS_SendTimeout");
                    break;
                case 113:
                case 114:
                    sError = RsmText.GetString("DIAGNOSTICS_AUTOBUS_conflict");
                    break;



                case 120:
                case 121:
                case 122:
                case 123:
                case 124:
                case 125:
                case 127:
                    sError = RsmText.GetString("DIAGNOSTICS_DataCorrupt");
                    break;
                case 101:
                case 102:
                case 103:
                case 104:
                case 105:
                case 106:
                case 107:
                case 108:
                case 109:
                case 115:
                    sError = RsmText.GetString("DIAGNOSTICS_InternalError");
                    break;
                case 119:
                    sError = RsmText.GetString("DIAGNOSTICS_DALI_ShortCircuit");
                    break;

                default:
                    if (interf == true)
                    {
                        sError = RsmText.GetString("Status: " + error);
                    }
                    else
                    {
                        sError = GetDeviceErrorString(error);
                    }
                    break;

            }
            return sError;
        }

        /// <summary>
        /// Short labels for compact display: NoError gives an empty string and any unlisted value
        /// gives "ERR".
        /// </summary>
        public static string GetShortErrorString(be.cyladex.g3.proto.endpoints.Error error)
        {
            string sError = "ERR";
            switch (error)
            {
                case be.cyladex.g3.proto.endpoints.Error.NoError:
                    return "";
                case be.cyladex.g3.proto.endpoints.Error.ConnectionFailure: return "con?";
                case be.cyladex.g3.proto.endpoints.Error.DaliLamp: return "lamp?";
                case be.cyladex.g3.proto.endpoints.Error.DaliBallatst: return "error?";
                case be.cyladex.g3.proto.endpoints.Error.DaliPower: return "power?";
                case be.cyladex.g3.proto.endpoints.Error.DaliNotfound: return "driver?";
                case be.cyladex.g3.proto.endpoints.Error.DaliBus: return "bus?";
                case be.cyladex.g3.proto.endpoints.Error.MotorOverheatedError: return "heat?";
                case be.cyladex.g3.proto.endpoints.Error.BusErrCommunicationError: return "bus?";
                case be.cyladex.g3.proto.endpoints.Error.CommunicationError: return "com?";
                case be.cyladex.g3.proto.endpoints.Error.InterfaceNotFound: return "intf?";
                //GLOBAL ERRORS
                case be.cyladex.g3.proto.endpoints.Error.NoLoop: return "loop?";
                case be.cyladex.g3.proto.endpoints.Error.NoMessage: return "wait?";
                case be.cyladex.g3.proto.endpoints.Error.PowerFailure: return "power?";
                case be.cyladex.g3.proto.endpoints.Error.SensorError: return "error?";
                case be.cyladex.g3.proto.endpoints.Error.NoSensor: return "sens?";
                case be.cyladex.g3.proto.endpoints.Error.NoData: return "data?";
                default:
                    return sError;
            }
        }


        /// <summary>
        /// Plain English texts for device-level codes. Codes 5–9 index DaliDimmer.DALI_ERRORS
        /// directly with the raw code, so that table must have entries up to index 9.
        /// </summary>
        private static string GetDeviceErrorString(byte error)
        {
            switch (error)
            {
                case 126:
                    return "Central?";
                case 255:
                    return "Data?";
                case 250:
                    return "Loop?";
                case 251:
                    return "Wait.";
                case 254:
                    return "Sens?";
                case 253:
                    return "Sens error?";
                case 252:
                    return "Power?";
                case 240:
                    return "Version?";
                case 249:
                    return "Slave?";

                // Dali error codes start
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    return be.cyladex.dalitable.dalitable.DaliDimmer.DALI_ERRORS[error];
                // Dali error codes end

                // kakutable error codes start
                case 3:
                    return "Communication Central unit";
                case 4:
                    return "Overheat";
                case 10:
                    return "HVAC error: ";
                // kakutable error codes end



                // (Motor) Interface error codes start
                // Following error codes can be sent by an (Motor) interface
                case 130:
                    return "Temp error ";
                case 131:
                    return "Overheat ";
                case 132:
                    return "Manual override ";
                case 133:
                    return "Digital converter";
                case 134:
                    return "Voltage drop";
                case 135:
                    return "Short";
                case 136:
                    return "Missing component";
                // (Motor) Interface error codes end

                default:
                    // Any code not listed is shown by its number, for example "Error: 42".
                    return "Error: " + error;
            }
        }






        /// <summary>
        /// Builds the lines behind the Details button. Status-bit lines are added only when
        /// ContainsError finds a non-zero second status byte; the voltage line is added whenever a
        /// voltage is known.
        /// </summary>
        public BindingList<InterfaceStatusLine> GetRegisterStatusList()
        {

            BindingList<InterfaceStatusLine> list = new BindingList<InterfaceStatusLine>();

            if (ContainsError())
            {

                // T-sensor takes precedence over overheat: a status byte of 3 (bits 1 and 2) lists
                // only "T sensor".
                if ((mStatusBytes[1] & STATUS_TSENS_MALFUNCTION) != 0)
                {
                    list.Add(new InterfaceStatusLine(INT_MALFUNCTION, "T sensor"));
                }
                else if ((mStatusBytes[1] & STATUS_DCDC_OVERHEAT) != 0)
                {
                    list.Add(new InterfaceStatusLine(INT_ERROR, "Overheat"));
                }

                if ((mStatusBytes[1] & STATUS_EXTERNAL_OVERRIDE) != 0)
                {
                    list.Add(new InterfaceStatusLine(INT_MESSAGE, "External override"));
                }

                if ((mStatusBytes[1] & STATUS_MOTION_MALFUNCTION) != 0)
                {
                    list.Add(new InterfaceStatusLine(INT_MESSAGE, "Motion detector"));
                }

                // Likewise, an AD converter fault hides the low-voltage warning, so 0x18 lists
                // only "AD convertor".
                if (HasADConvertorError())
                {
                    list.Add(new InterfaceStatusLine(INT_MALFUNCTION, "AD convertor"));
                }
                else if ((mStatusBytes[1] & STATUS_VOLTAGE_TOLOW) != 0)
                {
                    list.Add(new InterfaceStatusLine(INT_WARNING, "AUTOBUS voltage to low"));
                }
            }

            string autovoltage = GetAutobusVoltage();
            if (autovoltage != "")
            {
                list.Add(new InterfaceStatusLine("AUTOBUS voltage", autovoltage));
            }
            return list;
        }

        /// <summary>
        /// For example, 23.5 gives "23.5 V", formatted with the current culture.
        /// </summary>
        private string GetAutobusVoltage()
        {
            if (!voltate.HasValue)
            {
                return "";
            }
            return voltate + " V";
        }

        private bool HasADConvertorError()
        {
            if (mStatusBytes == null)
            {
                return false;
            }
            else if ((mStatusBytes[1] & STATUS_ADC_MALFUNCTION) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Needs at least two status bytes, because the flags are in index 1.
        /// </summary>
        private bool ContainsError()
        {
            if (mStatusBytes == null)
            {
                return false;
            }
            else
            {
                return mStatusBytes.Length > 1 && mStatusBytes[1] != 0;
            }
        }



        /// <summary>
        /// Chooses the upgrade-cell text in priority order: a queue position of 0 or more ("Q=2"),
        /// then a running upgrade, then an available upgrade, then the main version ("V12"), or
        /// empty when byte 0 is 0.
        /// </summary>
        private string GetVersionString()
        {

            if (QueuePosition > -1)
            {
                return "Q=" + QueuePosition;
            }
            if (Upgrading != 0)
            {
                return "Upgrading";
            }
            else if (UpgradeAvailable())
            {
                return "Upgrade";
            }
            else if (mVersieBytes[0] == 0)
            {
                return "";
            }
            return "V" + mVersieBytes[0];
        }

        /// <summary>
        /// Any index outside 0–14 returns 0 instead of throwing.
        /// </summary>
        public int GetVersion(int nr)
        {
            try
            {
                return mVersieBytes[nr];
            }
            catch (Exception e)
            {
                return 0;
            }

        }

        public string GetName()
        {
            return mName;
        }

        private string GetAddressString()
        {
            if (mAdres == null)
            {
                return "";
            }
            return mAdres.GetAdresString();
        }

        private bool HasStatusInfo()
        {
            return mStatusBytes != null;
        }

        /// <summary>
        /// Builds a new row and keeps it in mRow, replacing any earlier one. Cell order: address,
        /// name, status, info, upgrade, voltage, details, progress. SetValues fills the first
        /// seven, and the progress cell is added afterwards.
        /// </summary>
        public DataGridViewRow GetDataGridViewRow()
        {
            mRow = new DataGridViewRow();
            mRow.Cells.Add(new DataGridViewTextBoxCell());

            mRow.Cells.Add(new DataGridViewTextBoxCell());
            mRow.Cells.Add(new DataGridViewTextBoxCell());
            mRow.Cells.Add(new DataGridViewTextBoxCell());

            DataGridViewCell progressCell = new DataGridViewProgressCell();

            // A button cell tagged with this object is used only when an upgrade is running or
            // available; otherwise the same column gets a plain text cell.
            bool is_upgradable = (Upgrading != 0 || UpgradeAvailable());
            if (is_upgradable)
            {
                DataGridViewButtonCell upgradeCell = new DataGridViewButtonCell
                {
                    Tag = this,
                    FlatStyle = FlatStyle.Flat
                };
                upgradeCell.Style.Padding = new Padding(5, 1, 5, 1);


                mRow.Cells.Add(upgradeCell);
            }
            else
            {
                DataGridViewTextBoxCell empty = new DataGridViewTextBoxCell();
                mRow.Cells.Add(empty);
            }
            mRow.Cells.Add(new DataGridViewTextBoxCell());

            // Without status bytes, the details column is a plain empty text cell and no Details
            // button appears.
            if (HasStatusInfo() == false)
            {

                //details cell
                mRow.Cells.Add(new DataGridViewTextBoxCell());
                mRow.SetValues(GetAddressString(),
                    mName
                    , StatusString, InfoString
                    , GetVersionString()
                    , GetAutobusVoltage(),
                    ""
                    );
            }
            else
            {
                DataGridViewButtonCell detailsCell = new DataGridViewButtonCell
                {
                    Tag = this,
                    FlatStyle = FlatStyle.Flat
                };
                detailsCell.Style.Padding = new Padding(5, 1, 5, 1);
                // Red when the status flags report a problem, light green when they do not.
                if (ContainsError())
                {
                    detailsCell.Style.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    detailsCell.Style.BackColor = System.Drawing.Color.LightGreen;
                }


                mRow.Cells.Add(detailsCell);
                mRow.SetValues(GetAddressString(),
                    mName
                    , StatusString, InfoString
                    , GetVersionString()
                    , GetAutobusVoltage(),
                    "Details"
                    );
            }


            // The memory-report methods look up this cell through the sentinel tag instead of a
            // fixed column index.
            progressCell.Tag = _memoryCellTracker;

            if (memoryProgressStatus == 1)
            {
                progressCell.Value = "Waiting";
            }
            if (memoryProgressStatus == 2)
            {
                progressCell.Value = "Ready";
            }
            if (memoryProgressStatus == 3)
            {
                progressCell.Value = "Error";
            }

            mRow.Cells.Add(progressCell);
            return mRow;
        }

        /// <summary>
        /// Returns false for error codes above 100, for missing application info, and for any
        /// exception, which is caught here. With checkForHigherVersion false, only the
        /// software/hardware precondition is checked.
        /// </summary>
        public bool UpgradeAvailable(bool checkForHigherVersion = true)
        {
            if (mError > 100)
            {
                return false;
            }


            try
            {
                if (ApplicationVersionInfo == null)
                {
                    return false;
                }



                be.cyladex.g3.proto.endpoints.ApplicationInfo bestInfoMatch = null;

                // The break means the chosen Autobus entry is the last one enumerated before the
                // first entry with a higher hardware version. For example, hardware versions 1, 2
                // and 4 with HWversion 3 pick 2. An IP entry always replaces the current choice.
                foreach (var mapping in ApplicationVersionInfo)
                {
                    if (mapping.Value.InfoCase == be.cyladex.g3.proto.endpoints.ApplicationInfo.InfoOneofCase.AutobusInfo)
                    {

                        if (mapping.Value.AutobusInfo.HardwareVersion > HWversion)
                        {
                            break;
                        }
                        bestInfoMatch = mapping.Value;
                    }
                    else if (mapping.Value.InfoCase == be.cyladex.g3.proto.endpoints.ApplicationInfo.InfoOneofCase.IpInfo)
                    {
                        bestInfoMatch = mapping.Value;
                    }
                }

                // A null match (empty dictionary, or a first Autobus entry that is already too
                // new) falls to the UpgradeParts.Any() check.
                var hwOk = SoftAndHardWareOKForUpgrade(bestInfoMatch);

                if (!hwOk)
                {
                    return false;
                }


                if (!checkForHigherVersion)
                {
                    return hwOk;
                }


                // Only parts with a non-zero installed version count. One offered version higher
                // than the installed one is enough to return true.
                for (int i = 0; i < mVersieBytes.Length; i++)
                {
                    if (mVersieBytes[i] != 0)
                    {
                        var part = UpgradeParts.FirstOrDefault(x => x.PartNr == i);
                        if (part != null && part.VersionNumber > mVersieBytes[i])
                        {
                            return true;
                        }
                    }
                }



            }
            catch (Exception e)
            {

            }

            // Reached when no part has a newer version, or after a caught exception.
            return false;


        }

        /// <summary>
        /// Autobus info requires the installed main version (byte 0) to be at least the info's
        /// SoftwareVersion. For example, a minimum of 3 with installed 5 passes.
        /// </summary>
        private bool SoftAndHardWareOKForUpgrade(be.cyladex.g3.proto.endpoints.ApplicationInfo info)
        {
            if (info != null && info.InfoCase == be.cyladex.g3.proto.endpoints.ApplicationInfo.InfoOneofCase.AutobusInfo)
            {
                if (mVersieBytes == null)
                {
                    return false;
                }

                return info.AutobusInfo.SoftwareVersion <= mVersieBytes[0];
            }

            // IP info, or no match at all, passes as long as InitUpgrade produced at least one
            // part.
            return UpgradeParts.Any();
        }

        /// <summary>
        /// Raises the event with the address the caller supplies, not with mAdres.
        /// </summary>
        public void FireFinishEvent(BusAdres busAdres)
        {
            if (UpgradeFinishedEvent == null) { return; }
            UpgradeFinishedEvent(busAdres);
        }

        public byte GetAvailableVersion()
        {
            try
            {
                // Offered version of part 0; FirstOrDefault gives 0 when no part 0 exists.
                return UpgradeParts.Where(x => x.PartNr == 0).Select(x => x.VersionNumber).FirstOrDefault();
            }
            catch (Exception e)
            {

            }

            return 0;
        }

        /// <summary>
        /// Requires mRow from GetDataGridViewRow. The percentage is truncated, for example 250 of
        /// 1000 bytes gives 25.
        /// </summary>
        public void DoUpdateMemoryReport(int totalBytesToSend, int totalBytesSent)
        {
            foreach (var rc in mRow.Cells)
            {
                DataGridViewCell cell = rc as DataGridViewCell;
                if (cell != null && cell.Tag == _memoryCellTracker)
                {
                    int progress = (int)((totalBytesSent / (float)totalBytesToSend) * 100);

                    // A negative result leaves the cell unchanged and ends the whole loop.
                    if (progress < 0)
                    {
                        return;
                    }
                    cell.Value =progress;
                }
            }
        }

        /// <summary>
        /// Requires mRow. Any result other than Ok shows "Error".
        /// </summary>
        public void DoFinishedMemoryReport(be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo.Types.ProgramMemoryResultType finishedState)
        {


            foreach (var rc in mRow.Cells)
            {
                DataGridViewCell cell = rc as DataGridViewCell;
                if (cell != null && cell.Tag == _memoryCellTracker)
                {
                    if (finishedState == be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo.Types.ProgramMemoryResultType.Ok)
                    {
                        cell.Value = "Ready";
                    }
                    else
                    {
                        cell.Value = "Error";
                    }
                }
            }
        }



        /// <summary>
        /// Does nothing unless the interface holds a queue position of 0 or more. The cancel event
        /// is raised before the local state is reset.
        /// </summary>
        public void Cancel()
        {
            if (QueuePosition < 0) { return; }
            if (UpgradeCancelEvent != null)
            {
                UpgradeCancelEvent(mAdres);
            }
            // QueuePosition is not changed, so while it stays 0 or more the refreshed cell still
            // shows "Q=<n>".
            Upgrading = 0;
            foreach (var part in UpgradeParts)
            {
                part.IncludeInUpgrade = false;
            }

            if (mRow != null)
            {
                mRow.Cells[UPGRADE_COLUMN_INDEX].Value = GetVersionString();
            }

        }

        public void DoUpgrade()
        {

            // Building the mask also resets TotalUpgradeProgress to 0 before the start event
            // fires.
            short upgradeParameter = GetUpgradeParameter();
            Upgrading = upgradeParameter;

            if (UpgradeStartEvent != null)
            {

                // Listeners receive the included part numbers, for example [0, 2] for mask 5.
                UpgradeStartEvent(mAdres, UpgradeParts.Where(x => x.IncludeInUpgrade).Select(x => (byte)x.PartNr).ToList());
            }

            if (mRow != null)
            {
                mRow.Cells[UPGRADE_COLUMN_INDEX].Value = GetVersionString();
            }
        }

        /// <summary>
        /// ORs one bit per included part, for example parts 0 and 2 give 1|4 = 5. It also resets
        /// TotalUpgradeProgress, so every call has that side effect.
        /// </summary>
        private short GetUpgradeParameter()
        {
            int get = 0;

            TotalUpgradeProgress = 0;

            foreach (var part in UpgradeParts)
            {
                if (part.IncludeInUpgrade)
                {
                    get = get | (1 << part.PartNr);
                }
            }

            return (short)get;
        }

        /// <summary>
        /// Calls GetUpgradeParameter, so this query also resets TotalUpgradeProgress to 0.
        /// </summary>
        public bool HasPartMarkedForUpgrade()
        {
            return GetUpgradeParameter() != 0;
        }




        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is read twice, so it is skipped only if it is null at the time of the check.
        /// </summary>
        private void RaisePropertyChanged(string propertyname)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }

    }
}
