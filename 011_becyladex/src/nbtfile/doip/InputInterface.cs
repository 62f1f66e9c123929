/*
 * Models a bus input module (buttons, sensors, audio zones, displays, buzzers, access controls,
 * RGB and motion devices) whose concrete kind is chosen by a numeric kind code in the static
 * factory, which also serves throwaway instances for per-kind queries. Construction runs in a
 * fixed order: counts first, then start offsets, then per-slot device creation, then default
 * function sets, so every created device gets its global number from a start offset plus its local
 * index. A packed option byte carries the IR, beep, orientation, feedback and UI-culture flags to
 * and from the NBT text format. The same instance also clones itself, prints its setup and reads
 * and writes its NBT lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Threading;
using System.Xml;
using be.cyladex.irtable.irtable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.doip.interfaces;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;
using be.cyladex.resources.NBTRes;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
    {
    public abstract class InputInterface
        : Interface, ICloneable, IPrintable
        {
        /// <summary>
        /// Zone indices written on the "o" option line and printed as sensor, audio and RGB zone
        /// addresses when the interface has audio/sensor support.
        /// </summary>
        public int mAudiozone;
        public int mSensorzone;
        public int mRgbZone;
        // these options are combined in one int
        public bool IREnable = true;
        public bool BeepOnIR = true;
        /// <summary>
        /// Orientation is stored as the single bit 4 of the packed options byte; setOptions reads
        /// it back from there.
        /// </summary>
        private int mOrientation;
        /// <summary>
        /// In the shown code this flag is only carried across by Clone.
        /// </summary>
        public bool mFeedBackLedsOFF;
        public bool AuditiveFeedback = true;
        /// <summary>
        /// Null means the interface keeps no sensor display list; CheckDisplayInfo and
        /// CheckSensorDisplayInfo then leave it null, while NBT display lines create it on demand.
        /// </summary>
        internal List<LcdInfo> mSensorDisplayInfo;
        private List<LcdInfo> mAudioDisplayInfo;

        /// <summary>
        /// Counts must be known before any Create* call, because each creator loops to its count
        /// and builds addresses from the start offsets. Without offsets no device slots are
        /// created, which the static query helpers rely on.
        /// </summary>
        protected InputInterface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null)
            : base(kind)
            {
            Name = GetInterfaceDefaultName();
            // A null bus address skips the setter, so its central-unit comparison never runs on a
            // throwaway instance.
            if (ba != null)
                BusAddress = ba;
            InitializeCounts();
            if (offsets != null)
                {
                SetStartOffsets(offsets);
                CreateButtons();
                CreateAccessControls();
                CreateBuzzers();
                CreateDisplays();
                CreateRgbLeds();
                }

            // Defaults are filled only after the devices exist, since subclasses may write into
            // the buttons created above.
            if (fillDefaults)
                FillDefaultFunctionSets();

            // The suffix comes from the default name plus whatever GetOffsetPostName returns; an
            // empty result keeps the plain default name.
            var offsetPostName = GetOffsetPostName("");
            if (offsetPostName != "")
                Name = Name + " " + offsetPostName;
            }

        protected abstract void SetStartOffsets_Internal(InputStartOffsets offsets);

        protected abstract void InitializeCounts();

        public abstract int GetTDS();

        /// <summary>
        /// Page count used for printing; subclasses with longer printouts override it.
        /// </summary>
        public virtual int RequiredPages => 1;

        public SerialTable IRtable
            {
            get;
            set;
            }

        public int GetAnalogResoluton()
            {
            return 4095;
            }

        public List<LcdInfo> SensorDisplayInfo
            {
            get { return mSensorDisplayInfo; }
            }

        public List<LcdInfo> AudioDisplayInfo
            {
            get { return mAudioDisplayInfo; }
            set { mAudioDisplayInfo = value; }
            }

        /// <summary>
        /// The handler runs before the base setter so the old central unit is still readable inside
        /// it; assigning an address on the same central unit skips it entirely.
        /// </summary>
        public override BusAdres BusAddress
            {
            get { return base.BusAddress; }
            set
                {
                if (value.CentralUnit != BusAddress.CentralUnit)
                    HandleTableIndependentAddressChange(value);
                base.BusAddress = value;
                }
            }

        protected virtual string GetOffsetPostName(string alias)
            {
            return "";
            }

        /// <summary>
        /// Packs the twelve start numbers into one offsets object, builds the interface with
        /// default function sets, then overwrites the generated name and reassigns the bus address.
        /// Clone uses it with the source interface's own offsets.
        /// </summary>
        internal static InputInterface CreateInputInterface(string name, int kind, BusAdres ba, int inpStart, int senStart, int audZoneStart, int audSourceStart, int otherstart, int displayStart, int dimStart, int buzzerStart, int accessControlStart, int motionStart, int ventilationStart, int rgbStart)
            {
            var tempOffsets = new InputStartOffsets(inpStart, senStart, audZoneStart, audSourceStart, otherstart,
                                                    displayStart, dimStart, buzzerStart, accessControlStart,
                                                    motionStart, ventilationStart, rgbStart);

            var result = CreateInputInterface(kind, ba, true, tempOffsets);
            result.Name = name;
            result.BusAddress = ba;
            return result;
            }

        /// <summary>
        /// Creates the interface without offsets and without defaults, so no device slots exist
        /// until offsets are set and Initialize or the Create* methods run.
        /// </summary>
        public static InputInterface CreateInputInterface(string name, int kind, BusAdres ba)
            {
            var result = CreateInputInterface(kind, ba, false);
            result.Name = name;
            return result;
            }

        internal static InputInterface CreateInputInterface(int kind, BusAdres ba)
            {
            return CreateInputInterface(kind, ba, true);
            }
        
        internal static InputInterface CreateInputInterface(int kind, BusAdres ba, InputStartOffsets offsets)
            {
            return CreateInputInterface(kind, ba, true, offsets);
            }

        /// <summary>
        /// Maps a kind code to its concrete class, passing the kind, bus address, default flag and
        /// offsets through. A few classes take their arguments in another order or ignore some of
        /// them, and any kind not listed falls back to an old touch panel built without offsets.
        /// </summary>
        internal static InputInterface CreateInputInterface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets=null)
            {
            switch (kind)
                {
                case 38:
                case 39:
                case 43:
                case 44:
                    return new LATUSInterface(kind, ba, fillDefaults, offsets);

                case 11:
                case 12:
                case 246:
                case 247:
                case 258:
                    return new AnalogInputInterface(kind, ba, fillDefaults, offsets);

                case 160:
                case 161:
                case 162:
                    return new MULTI_SENSOR_Interface(kind, ba, fillDefaults, offsets);

                case 58:
                    return new AnalogPicosInputInterface(fillDefaults, ba, offsets);

                case 59:
                    return new IR_Cookie_HVAC(fillDefaults, ba, offsets);

                case 9:
                case 10:
                case 30:
                case 31:
                case 34:
                case 55:
                case 57:
                case 63:
                case 64:
                case 66:
                    return new DigitalInputInterface(kind, ba, fillDefaults, offsets);

                case 35:
                    return new CardInputInterface(kind, ba, fillDefaults, offsets);

                case 207:
                case 220:
                case 221:
                case 244:
                case 245:
                    return new CookieInputInterface(kind, ba, fillDefaults, offsets);

                // Kinds 2 and 4 are both built as kind 127, so the resulting interface reports 127
                // and not the code that was asked for.
                case 2:
                case 4:
                case 127:
                    return new OldTouchPanelInterface(127, ba, fillDefaults, offsets);

                case 16:
                case 88:
                    return new OldTouchPanelInterface(kind, ba, fillDefaults, offsets);

                case 240:
                    return new AlbeNorInterface(kind, ba, fillDefaults, offsets);

                // Only the bus address and the default flag reach this class; any offsets passed
                // in are dropped.
                case 60:
                    return new IR_Cookie_AV(ba, fillDefaults);

                case 45:
                case 49:
                case 256:
                    return new HVACInputInterface(kind, ba, fillDefaults, offsets);

                case 1:
                    return new RemoteControlInterface(kind, ba, fillDefaults, offsets);

                case 26:
                case 69:
                    return new OCTO_PENTO_DisplayInterface(kind, ba, fillDefaults, offsets);

                case 47:
                case 50:
                case 53:
                case 61:
                    return new AURUSInterface(kind, ba, fillDefaults, offsets);

                case 71:
                case 72:
                case 73:
                    return new AURUSInterface(kind, ba, fillDefaults, offsets);

                case 81:
                    return new AURUS_6_Interface(kind, ba, fillDefaults, offsets);

                case 48:
                    return new AURUS_OLED_Interface(kind, ba, fillDefaults, offsets);

                case 62:
                    return new AURUS_OLED_PLUS_Interface(kind, ba, fillDefaults, offsets);

                case 51:
                    return new AURUS_TFT_Interface(kind, ba, fillDefaults, offsets);

                case 52:
                    return new AURUS_SENSE_Interface(kind, ba, fillDefaults, offsets);

                case 67:
                    return new CEILING_SENSOR_Interface(kind, ba, fillDefaults, offsets);

                case 65:
                    return new RADIUS_Interface(kind, ba, fillDefaults, offsets);

                case 54:
                    return new AURUS_4_TEMP_Interface(kind, ba, fillDefaults, offsets);

                case 82:
                    return new AURUS_6_TEMP_Interface(kind, ba, fillDefaults, offsets);

                case 260:
                    return new OpusInterface<OpusTable.OpusTable>(kind, ba, fillDefaults, offsets);

                case 83:
                    return new PentusInterface(kind, ba, fillDefaults, offsets);

                case 261:
                    return new VoiceInterface<VoiceTable.VoiceTable>(kind, ba, fillDefaults, offsets);

                case 263:
                case 265:
                case 266:
                    return new GuiInputInterface(kind, ba, fillDefaults, offsets);

                case 262:
                    return new OpenDoipinputInterface(kind, ba, fillDefaults, offsets);

                case 264:
                    return new ProsoftInterface(kind, ba, fillDefaults, offsets);

                case 68:
                    return new ModBusInterface(fillDefaults, ba, offsets);

                // The fallback passes null offsets even when offsets were given, so such an
                // interface gets no device slots from the constructor.
                default:
                    return new OldTouchPanelInterface(kind, ba, fillDefaults, null);
                }
            }

        public void SetStartOffsets(InputStartOffsets offsets)
            {
            SetStartOffsets_Internal(offsets);
            }

        public virtual bool IsExternalHvacInterface()
            {
            return false;
            }

        /// <summary>
        /// Builds a fresh interface of the same kind at the same offsets, then empties the
        /// collections filled by construction and refills them with clones of this instance's
        /// devices. Other collections are simply overwritten key by key, so keys unique to the new
        /// instance would survive.
        /// </summary>
        public override object Clone()
            {
            var iif = CreateInputInterface(
                Name,
                GetKind(),
                BusAddress.Clone(),
                InpStart,
                SensStart,
                AudZoneStart,
                AudSourceStart,
                OtherDeviceStart,
                LcdStart,
                DimStart,
                BuzzerStart,
                AccessControlStart,
                MotionStart,
                VentilationStart,
                RgbStart);
            iif.mAudiozone = mAudiozone;
            iif.Address = Address;
            iif.mSensorzone = mSensorzone;
            iif.mRgbZone = mRgbZone;
            iif.Option = Option;
            iif.SetBeepOnIR(BeepOnIR);
            iif.SetIREnable(IREnable);
            iif.setOptions(getOptions());
            // Construction filled these collections with default devices; clearing them first
            // stops defaults from mixing with the copied entries.
            iif.mButtons.Clear();
            iif.Sensors.Clear();
            iif.mAudZones.Clear();
            iif.mAudSources.Clear();
            iif.mBuzzers.Clear();
            iif.mAccesssControls.Clear();
            iif.mFeedBackLedsOFF = mFeedBackLedsOFF;
            iif.AuditiveFeedback = AuditiveFeedback;
            iif.mMotionDetectors.Clear();
            // Counts and starts are copied again after construction because InitializeCounts
            // inside the constructor may have reset them to the kind's defaults, such as values
            // set through UpdateHVACConfig.
            iif.SensCount = SensCount;
            iif.SensStart = SensStart;
            iif.AudZoneStart = AudZoneStart;
            iif.AudZoneCount = AudZoneCount;
            iif.VentilationStart = VentilationStart;
            iif.VentilationCount = VentilationCount;

            for (var i = 0; i < mButtons.Count; i++)
                {
                // Access controls also sit in the button list; they are skipped here and re-added
                // below so both lists share one cloned instance per key.
                if (!(mButtons.Values[i] is TTAccessControl))
                    {
                    // A slot emptied by DeleteButtonForKey keeps its key with a null value, and
                    // the clone keeps that hole.
                    if (mButtons.Values[i] != null)
                        iif.mButtons.Add(mButtons.Keys[i], (TTButton)mButtons.Values[i].Clone());
                    else
                        iif.mButtons.Add(mButtons.Keys[i], null);
                    }
                }
            for (var i = 0; i < Sensors.Count; i++)
                {
                iif.Sensors[Sensors.Keys[i]] = (TTSensor)Sensors.Values[i].Clone();
                }
            for (var i = 0; i < mAudSources.Count; i++)
                {
                iif.mAudSources[mAudSources.Keys[i]] = (TTAudioSource)mAudSources.Values[i].Clone();
                }
            for (var i = 0; i < mAudZones.Count; i++)
                {
                iif.mAudZones[mAudZones.Keys[i]] = (TTAudioZone)mAudZones.Values[i].Clone();
                }
            for (var i = 0; i < mOtherDevs.Count; i++)
                {
                iif.mOtherDevs[mOtherDevs.Keys[i]] = (TTOtherDevice)mOtherDevs.Values[i].Clone();
                }
            for (var i = 0; i < mBuzzers.Count; i++)
                {
                iif.mBuzzers[mBuzzers.Keys[i]] = (TTBuzzer)mBuzzers.Values[i].Clone();
                }
            // Each cloned access control goes into both lists under the same key, keeping the
            // shared-instance link that the source has.
            for (var i = 0; i < mAccesssControls.Count; i++)
                {
                var temp = (TTAccessControl)mAccesssControls.Values[i].Clone();
                iif.mAccesssControls[mAccesssControls.Keys[i]] = temp;
                iif.mButtons[mAccesssControls.Keys[i]] = temp;
                }
            for (var i = 0; i < mMotionDetectors.Count; i++)
                {
                iif.mMotionDetectors[mMotionDetectors.Keys[i]] = (TTMotionDetector)mMotionDetectors.Values[i].Clone();
                }
            for (var i = 0; i < mDisplays.Count; i++)
                {
                iif.mDisplays[mDisplays.Keys[i]] = (TTDisplay)mDisplays.Values[i].Clone();
                }
            for (var i = 0; i < mCPConnectors.Count; i++)
                {
                iif.mCPConnectors[mCPConnectors.Keys[i]] = (TTCPConnector)mCPConnectors.Values[i].Clone();
                }
            for (var i = 0; i < mSolarPanels.Count; i++)
                {
                iif.mSolarPanels[mSolarPanels.Keys[i]] = (TTSolarPanelDevice)mSolarPanels.Values[i].Clone();
                }
            for (var i = 0; i < mSmartBatteries.Count; i++)
                {
                iif.mSmartBatteries[mSmartBatteries.Keys[i]] = (TTSmartBatteryDevice)mSmartBatteries.Values[i].Clone();
                }
            for (var i = 0; i < mVentilation.Count; i++)
                {
                iif.mVentilation[mVentilation.Keys[i]] = (TTVentilation)mVentilation.Values[i].Clone();
                }
            for (var i = 0; i < mRgb.Count; i++)
                {
                iif.mRgb[mRgb.Keys[i]] = (TTRGBDimmerBase)mRgb.Values[i].Clone();
                }
            
            // The display lists are copied element by element, so editing the clone's display
            // settings leaves the source untouched.
            if (mSensorDisplayInfo != null)
                {
                var newList = new List<LcdInfo>();
                foreach (var lcd in mSensorDisplayInfo)
                    {
                    newList.Add(lcd.Clone());
                    }
                iif.mSensorDisplayInfo = newList;
                }

            if (AudioDisplayInfo != null)
                {
                var newList = new List<LcdInfo>();
                foreach (var lcd in AudioDisplayInfo)
                    {
                    newList.Add(lcd.Clone());
                    }
                iif.AudioDisplayInfo = newList;
                }
            // The IR table is assigned, not cloned, so both interfaces refer to the same table
            // object.
            iif.IRtable = IRtable;

            return iif;
            }

        /// <summary>
        /// Overwrites an existing slot or adds a new one, so the key is never duplicated.
        /// </summary>
        public override void AddInput(int index, TTButton sw)
            {
            if (mButtons.ContainsKey(index))
                mButtons[index] = sw;
            else
                mButtons.Add(index, sw);
            }

        /// <summary>
        /// The flag is pushed into every button; a slot that DeleteButtonForKey emptied is skipped.
        /// </summary>
        public void SetIREnable(bool b)
            {
            IREnable = b;
            for (var i = 0; i < mButtons.Count; i++)
                {
                if (mButtons.Values[i] != null)
                    mButtons.Values[i].EnableRemote = IREnable;
                }
            }

        public void SetBeepOnIR(bool b)
            {
            BeepOnIR = b;
            }

        public bool GetIREnable()
            {
            return IREnable;
            }

        public bool GetBeepOnIR()
            {
            return BeepOnIR;
            }

        public void SetAuditiveFeedback(bool b)
            {
            AuditiveFeedback = b;
            }

        public bool GetAuditiveFeedback()
            {
            return AuditiveFeedback;
            }

        /// <summary>
        /// Decodes the packed option value. A cleared bit 1 or bit 2 switches IR or beep-on-IR off,
        /// but a set bit leaves the current value as it is. Bit 4 sets the orientation and a set
        /// bit 32 turns auditive feedback off. Example: 5 leaves IR unchanged, clears beep-on-IR
        /// and sets orientation 1.
        /// </summary>
        public virtual void setOptions(int temp)
            {
            if ((temp & 1) == 0)
                IREnable = false;
            if ((temp & 2) == 0)
                BeepOnIR = false;
            mOrientation = (temp & 4) >> 2;
            if ((temp & 32) != 0)
                AuditiveFeedback = false;
            }
             
        /// <summary>
        /// Builds the packed option byte: 1 IR enabled, 2 beep on IR, 4 orientation, 8 the
        /// ClsGlb.AT_CYLADEX flag, 16 a Chinese UI culture, 32 feedback off, 64 a right-to-left UI
        /// culture. Example: IR on, beep off, orientation 1, left-to-right English UI gives 1 + 4 =
        /// 5.
        /// </summary>
        public virtual byte getOptions()
            {
            byte temp = 0;
            if (IREnable) temp += 1;
            if (BeepOnIR) temp += 2;
            // Reads the virtual Orientation property, so a subclass override feeds this bit, while
            // setOptions writes the backing field directly.
            temp |= (byte)(Orientation << 2);
            
            // Bits 8, 16 and 64 come from global and thread state rather than from the interface,
            // and setOptions does not read them back.
            if (ClsGlb.AT_CYLADEX) temp |= 8;
            if (Thread.CurrentThread.CurrentUICulture.EnglishName.StartsWith("Chinese"))
                temp |= 16;
            if (AuditiveFeedback == false) temp |= 32;
            if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                temp |= 64;
            return temp;
            }

        public virtual int Orientation
            {
            get { return mOrientation; }
            set { mOrientation = value; }
            }

        /// <summary>
        /// Builds a button for the slot with all settings applied and stores it, replacing any
        /// button already at that key.
        /// </summary>
        public void addSw(int index, TTFncSet s, TTFncSet l, TTFncSet es, TTFncSet el, String c, String et, String ed, bool re, bool ke, bool inv, bool bi, bool includeInReset)
            {
            var button = CreateButtonForIndex(index, s, l, es, el, c, et, ed, re, ke, inv, bi, includeInReset);
            if (mButtons.ContainsKey(index))
                mButtons[index] = button;
            else
                mButtons.Add(index, button);
            }

        /// <summary>
        /// Only a short-press change is announced to the devices involved, so they can track which
        /// inputs drive them; long-press sets are swapped silently. Unknown button numbers are
        /// ignored.
        /// </summary>
        public void SetFncSet(int buttonNr, bool isShort, TTFncSet fncset, DoipTable table)
            {
            if (mButtons.ContainsKey(buttonNr))
                {
                if (isShort)
                    {
                    CheckShortFunctionSetChange(buttonNr, mButtons[buttonNr].getSFncSet(), fncset, table);
                    mButtons[buttonNr].SetSFncSet(fncset);
                    }
                else
                    {
                    mButtons[buttonNr].SetLFncSet(fncset);
                    }
                }
            }

        /// <summary>
        /// Looks up the devices addressed by the old and new function sets and tells them about the
        /// change, using the global input number InpStart plus the button number on this
        /// interface's central unit.
        /// </summary>
        private void CheckShortFunctionSetChange(int buttonNumber, TTFncSet oldFncSet, TTFncSet newFncset, DoipTable table)
            {
            var oldDevice = table.GetDevice<TTDevice>(oldFncSet.GetSourceAdres(), false);
            var newDevice = table.GetDevice<TTDevice>(newFncset.GetSourceAdres(), false);

            // When both sets target the same device, one update call replaces the remove-then-set
            // pair, so the device sees a single change.
            if (oldDevice != null && newDevice == oldDevice)
                {
                oldDevice.UpdateButtonShortFunction(InpStart + buttonNumber, BusAddress.CentralUnit, oldFncSet, newFncset, table);
                return;
                }
            // Retargeting is done in two steps: the old device drops the input first, then the new
            // device registers it. Either step is skipped when its device is not found.
            if (oldDevice != null)
                {
                oldDevice.RemoveButtonShortFunction(InpStart + buttonNumber, BusAddress.CentralUnit, oldFncSet, table);
                }
            if (newDevice != null)
                {
                newDevice.SetButtonShortFunction(InpStart + buttonNumber, BusAddress.CentralUnit, newFncset, table);
                }
            }

        /// <summary>
        /// A missing key yields a new empty function set, so changing the returned set affects no
        /// button.
        /// </summary>
        public TTFncSet GetFncSet(int buttonNr, bool isShort)
            {
            if (mButtons.ContainsKey(buttonNr))
                {
                return isShort ? mButtons[buttonNr].getSFncSet() : mButtons[buttonNr].getLFncSet();
                }

            return new TTFncSet();
            }

        /// <summary>
        /// Sets the extra press functions, which only bistable buttons print and write;
        /// CheckRemoveExtraFunctions resets them on other buttons.
        /// </summary>
        public void SetExtraFncSet(int buttonNr, bool isShort, TTFncSet fncset)
            {
            if (mButtons.ContainsKey(buttonNr))
                {
                if (isShort)
                    mButtons[buttonNr].ExtraShort = fncset;
                else
                    mButtons[buttonNr].ExtraLong = fncset;
                }
            }

        public TTFncSet GetExtaFncSet(int buttonNr, bool isShort)
            {
            if (mButtons.ContainsKey(buttonNr))
                {
                return isShort ? mButtons[buttonNr].ExtraShort : mButtons[buttonNr].ExtraLong;
                }

            return new TTFncSet();
            }

        /// <summary>
        /// Fills only the missing slots from 0 to InpCount minus 1, so existing buttons and their
        /// settings survive a repeated call.
        /// </summary>
        protected virtual void CreateButtons() 
            {
            for (var i = 0; i < InpCount; i++)
                {
                if (!mButtons.ContainsKey(i))
                    {
                    var button = CreateButtonForIndex(i);
                    mButtons.Add(i, button);
                    }
                }
            }

        public virtual void CreateDisplays()
            {
            for (var i = 0; i < LcdCount; i++)
                {
                if (!mDisplays.ContainsKey(i))
                    {
                    var display = CreateDisplayForIndex(i);
                    mDisplays.Add(i, display);
                    }
                }
            }

        /// <summary>
        /// A buzzer start of -1 means the kind has no buzzers, and no slots are created even if a
        /// count is set.
        /// </summary>
        protected virtual void CreateBuzzers()
            {
            if (BuzzerStart == -1)
                return;

            for (var i = 0; i < BuzzerCount; i++)
                {
                if (!mBuzzers.ContainsKey(i))
                    {
                    mBuzzers.Add(i, CreateBuzzerForIndex(i));
                    }
                }
            }

        protected virtual void CreateAccessControls()
            {
            for (var i = 0; i < AccessControlCount; i++)
                {
                if (!mAccesssControls.ContainsKey(i))
                    mAccesssControls.Add(i, CreateAccessControlForIndex(i));
                }
            }

        protected virtual void CreateRgbLeds()
            {
            for (var i = 0; i < RgbCount; i++)
                {
                if (!mRgb.ContainsKey(i))
                    mRgb.Add(i, CreateRgbLedForIndex(i));
                }
            }

        protected virtual void CreateMotionDetectors()
            {
            for (var i = 0; i < MotionCount; i++)
                {
                if (!mMotionDetectors.ContainsKey(i))
                    {
                    mMotionDetectors.Add(i, CreateMotionDetectorForIndex(i));
                    }
                }
            }
        
        /// <summary>
        /// The button's global number is InpStart plus its local index, cast to short, while
        /// IndexOnInterface keeps the local index. Example: InpStart 16 and index 2 give number 18
        /// and IndexOnInterface 2.
        /// </summary>
        internal virtual TTButton CreateButtonForIndex(int i)
            {
            return new DigitalInputButton(28, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };  
            }

        /// <summary>
        /// Each creator below places its device on this interface's central unit, numbered from the
        /// matching start offset plus the local index.
        /// </summary>
        internal virtual TTDisplay CreateDisplayForIndex(int i) 
            {
            return new TTDummyLCD(new TTAdres(BusAddress.CentralUnit, 30, (short)(LcdStart + i)), 0, 0);
            }

        internal virtual TTBuzzer CreateBuzzerForIndex(int i)
            {
            return new TTBuzzer(new TTAdres(BusAddress.CentralUnit, 51, (short)(BuzzerStart + i)));
            }

        internal virtual TTAccessControl CreateAccessControlForIndex(int i)
            {
            return new TTAccessControl("Access control", new TTAdres(BusAddress.CentralUnit, 58, (short)(AccessControlStart + i)));
            }

        internal virtual TTRGBLed CreateRgbLedForIndex(int i)
            {
            return new TTRGBLed(BusAddress.CentralUnit, (short)(RgbStart + i), 0, 2, "RgbLed");
            }

        internal virtual TTMotionDetector CreateMotionDetectorForIndex(int i)
            {
            return new TTMotionDetector("Motion detector", BusAddress.CentralUnit, (short)(MotionStart + i));
            }
                
        /// <summary>
        /// Uses the virtual single-index creator, so a subclass's button type receives the supplied
        /// function sets and flags.
        /// </summary>
        internal TTButton CreateButtonForIndex(int i, TTFncSet shortFnc, TTFncSet longFnc, TTFncSet shortExtra, TTFncSet longExtra, string comment, string engravingTop, string engravingBtm, bool enableRemote, bool enableBtn, bool invert, bool isBistable, bool includeInReset)
            {
            var button = CreateButtonForIndex(i);
            button.Initialize(shortFnc, longFnc, shortExtra, longExtra, comment, engravingTop, engravingBtm, enableRemote, enableBtn, invert, isBistable, includeInReset);
            return button;
            }

        /// <summary>
        /// Only replaces; a key that is not present is ignored rather than added.
        /// </summary>
        internal void ReplaceButtonForKey(int key, TTButton button)
            {
            if (mButtons.ContainsKey(key))
                mButtons[key] = button;
            }

        public int GetButtonCount()
            {
            return mButtons.Count;
            }

        /// <summary>
        /// Looks the index up as a key and returns null when the lookup throws, so callers scanning
        /// a range of indices get null for absent slots.
        /// </summary>
        public virtual TTButton GetButtonAtIndex(int index)
            {
            try
                {
                return mButtons[index];
                }
            catch (Exception)
                {
                return null;
                }
            }

        public TTButton GetButtonForKey(int key)
            {
            if (mButtons.ContainsKey(key))
                return mButtons[key];
            return null;
            }

        public TTDeviceList<int,TTButton> GetButtons()
            {
            return mButtons;
            }

        /// <summary>
        /// The key stays with a null value, so the button count does not change and
        /// CreateAndAddButtonForKey can refill the slot later.
        /// </summary>
        public void DeleteButtonForKey(int key)
            {
            if (mButtons.ContainsKey(key))
                mButtons[key] = null;
            }

        /// <summary>
        /// Adds a new button for a missing key or fills a slot emptied by DeleteButtonForKey; an
        /// existing button is left in place and the newly built one is discarded.
        /// </summary>
        public void CreateAndAddButtonForKey(int key)
            {
            var button = CreateButtonForIndex(key);
            if (!mButtons.ContainsKey(key))
                mButtons.Add(key, button);
            if (mButtons[key] == null)
                mButtons[key] = button;
            }

        public virtual bool DigitalInputUsedAsPulseCounter(int index)
            {
            return false;
            }

        /// <summary>
        /// Replaces the whole button list by reference, so later changes through this interface
        /// change the caller's list too.
        /// </summary>
        public void SetButtons(TTDeviceList<int, TTButton> buttons)
            {
            mButtons = buttons;
            }

        public virtual void FillDefaultFunctionSets()
            {
            }

        /// <summary>
        /// Address changes that do not depend on a table only concern LCD panels, whose function-30
        /// sets name the central unit directly.
        /// </summary>
        protected void HandleTableIndependentAddressChange(BusAdres newAddress)
            {
            if (IsLCDTP())
                HandleLCDFunctionsAddressChange(newAddress);
            }

        private void HandleLCDFunctionsAddressChange(BusAdres newAddress)
            {
            if (newAddress.CentralUnit!=BusAddress.CentralUnit)
                {
                foreach (var button in mButtons.Values)
                    {
                    // Function sets with function 30 carry a central unit, which must follow the
                    // panel to its new central. Every slot is dereferenced here, so a slot emptied
                    // by DeleteButtonForKey is not expected on an LCD panel.
                    if (button.Kort.mFnc == 30)
                        {
                        button.Kort.Centrale = newAddress.CentralUnit;
                        } 
                    if (button.Lang.mFnc == 30)
                        {   
                        button.Lang.Centrale = newAddress.CentralUnit;
                        }   
                    }
                }
            }
        
        /// <summary>
        /// Builds a throwaway instance without a bus address or offsets just to read the per-kind
        /// counts set by InitializeCounts.
        /// </summary>
        public static InputStartOffsets GetTotalCounts(int kind)
            {
            var iif = CreateInputInterface(kind,null);
            return iif.GetTotalCounts();
            }

        /// <summary>
        /// The counts are packed into an offsets object, so each field holds a count here, not a
        /// start number.
        /// </summary>
        private InputStartOffsets GetTotalCounts()
            {
            return new InputStartOffsets(InpCount, SensCount, AudZoneCount, AudSourceCount, OtherCount, LcdCount, DimCount,
                                         BuzzerCount, AccessControlCount, MotionCount, VentilationCount, RgbCount);
             
            }

        /// <summary>
        /// Rebuilds the device slots from scratch after recomputing counts. RGB entries are not
        /// cleared, so existing RGB devices stay and only missing ones are added. Start offsets
        /// must already be set, as CreateCopy does before calling this.
        /// </summary>
        public virtual void Initialize()
            {
            InitializeCounts();
            mButtons.Clear();
            mBuzzers.Clear();
            mAccesssControls.Clear();
            mMotionDetectors.Clear();
            CreateButtons();
            CreateBuzzers();
            CreateAccessControls();
            CreateRgbLeds();
            CreateMotionDetectors();
            FillDefaultFunctionSets();
            }

        /// <summary>
        /// Uses a throwaway instance, like GetTotalCounts, to ask the kind how many extra
        /// interfaces it adds.
        /// </summary>
        public static int GetExtraCount(int type)
            {
            var iif = CreateInputInterface(type, null);
            return iif.GetMaxExtraCount();
            }

        public virtual int GetMaxExtraCount()
            {
            return 0;
            }

        public virtual bool IsLCDTP()
            {
            return false;
            }

        /// <summary>
        /// Uses the first display's hash code as its key, and -1 when the interface has no
        /// displays.
        /// </summary>
        public virtual int GetDisplayKey()
            {
            return mDisplays.Count == 0 ? -1 : mDisplays.Values[0].GetHashCode();
            }

        /// <summary>
        /// By default every LCD panel also counts as a message panel; subclasses may separate the
        /// two.
        /// </summary>
        public virtual bool IsMessageTP()
            {
            return IsLCDTP();
            }

        internal virtual bool IsBeepTP()
            {
            return false;
            }

        public virtual int getLedsOn()
            {
            return 0;
            }

        public virtual void setLedsOn(int val)
            {
            }
        
        public virtual int getLedsNight()
            {
            return 0;
            }

        public virtual Color getLedColor()
            {
            return Color.Black;
            }
        
        public virtual void setLedsNight(int val)
            {
            }

        public virtual byte getLedSettings()
            {
            return 0;
            }

        public virtual void setLedSettings(byte val)
            {
            }

        /// <summary>
        /// Same throwaway-instance pattern as GetTotalCounts, returning the kind's TDS number.
        /// </summary>
        public static int getTDS(int Kind)
            {
            var iif = CreateInputInterface(Kind, null);
            return iif.GetTDS();
            }

        internal virtual bool ButtonHasFeedBack(int i)
            {
            return false;
            }

        public virtual void ProcessDisplayInfo(string[] data)
            {
            }

        public List<LcdInfo> CheckSensorLcdInfo(TTDeviceList<int, TTSensor> sensors)
            {
            return CheckSensorLcdInfo(sensors, true);
            }

        /// <summary>
        /// Returns a new display list in sync with the sensor list, keeping the order and settings
        /// of already shown sensors. Stale keys are dropped, and sensors marked ShowOnDisplay that
        /// are not yet listed are appended with the given visibility.
        /// </summary>
        public List<LcdInfo> CheckSensorLcdInfo(TTDeviceList<int, TTSensor> sensors, bool newVisible)
            {
            var result = new List<LcdInfo>();

            // With no stored list, a key-0 entry is seeded, except on AURUS_OLED_Interface panels,
            // where key-0 entries are removed below anyway.
            if (mSensorDisplayInfo != null && mSensorDisplayInfo.Count > 0)
                {
                for (var i = 0; i < mSensorDisplayInfo.Count; i++)
                    {
                    result.Add(mSensorDisplayInfo[i].Clone());
                    }
                }
            else if (!(this is AURUS_OLED_Interface))
                {
                result.Add(new LcdInfo(0));
                }

            //Remove already displayed sensors that don't exist anymore
            for (var i = 0; i < result.Count; i++)
                {
                // Key 0 survives even though it is not a sensor key, except on
                // AURUS_OLED_Interface panels. Example: stored keys 0, 5 and 9 with sensors 5 and
                // 7 leave 0 and 5; if sensor 7 shows on display, it is appended.
                if ((!sensors.ContainsKey(result[i].mKey) && result[i].mKey != 0) ||
                    (result[i].mKey == 0 && (this is AURUS_OLED_Interface)))
                    {
                    // Decrementing the index after RemoveAt makes the next pass check the element
                    // that slid into this position.
                    result.RemoveAt(i);
                    i--;
                    }
                }

            //Add new defined sensors
            for (var i = 0; i < sensors.Count; i++)
                {
                var contains = false;
                foreach (var lcd in result)
                    {
                    if (lcd.mKey == sensors.Keys[i])
                        {
                        contains = true;
                        break;
                        }
                    }
                // Sensors not flagged ShowOnDisplay are never added, but a listed one stays even
                // if its flag is later cleared.
                if (!contains && sensors[sensors.Keys[i]].ShowOnDisplay)
                    result.Add(new LcdInfo(sensors.Keys[i], newVisible));
                }
            return result;
            }

        public List<LcdInfo> CheckAudioLcdInfo(TTDeviceList<int, TTAudioZone> audio)
            {
            return CheckAudioLcdInfo(audio, true);
            }

        /// <summary>
        /// Same merge as for sensors, but without a key-0 placeholder or a display flag: every
        /// stored zone still present is kept, and every zone not yet listed is appended.
        /// </summary>
        public List<LcdInfo> CheckAudioLcdInfo(TTDeviceList<int, TTAudioZone> audio, bool newVisible)
            {
            var result = new List<LcdInfo>();

            if (AudioDisplayInfo != null)
                {
                for (var i = 0; i < AudioDisplayInfo.Count; i++)
                    {
                    result.Add(AudioDisplayInfo[i].Clone());
                    }
                }


            //Remove already displayed audio zones that don't exist anymore
            for (var i = 0; i < result.Count; i++)
                {
                if (!audio.ContainsKey(result[i].mKey))
                    {
                    result.RemoveAt(i);
                    i--;
                    }
                }

            //Add new defined audio zones
            for (var i = 0; i < audio.Count; i++)
                {
                var contains = false;
                foreach (var lcd in result)
                    {
                    if (lcd.mKey == audio.Keys[i])
                        {
                        contains = true;
                        break;
                        }
                    }
                if (!contains)
                    result.Add(new LcdInfo(audio.Keys[i], newVisible));
                }
            return result;
            }

        /// <summary>
        /// Rebuilds both display lists from the table's current sensors and audio zones, adding new
        /// entries as hidden. A list that is null stays null.
        /// </summary>
        public void CheckDisplayInfo(DoipTable table)
            {
            if (mSensorDisplayInfo != null)
                mSensorDisplayInfo = CheckSensorLcdInfo(table.GetFunctionList<TTSensor>(Functions.SENSOR_DEVICE, false).CreateGenericTTDeviceList<TTSensor>(), false);
            if (AudioDisplayInfo != null)
                AudioDisplayInfo = CheckAudioLcdInfo(table.GetFunctionList<TTAudioZone>(Functions.AUDIO_ZONE_CALL, false).CreateGenericTTDeviceList<TTAudioZone>(), false);
            }

        /// <summary>
        /// Refreshes only an existing sensor display list; a null list stays null.
        /// </summary>
        public void CheckSensorDisplayInfo(TTDeviceList<int, TTSensor> sensors, bool newVisible)
            {
            if (mSensorDisplayInfo != null)
                mSensorDisplayInfo = CheckSensorLcdInfo(sensors, newVisible);
            }

        public virtual bool HasBeepOnIR()
            {
            return false;
            }

        public virtual bool HasAudSens()
            {
            return false;
            }

        /// <summary>
        /// Extended mode prints name, address, type, image, the three zones when supported, and
        /// then the subclass's buttons. Compact mode prints a single address-plus-name line. The
        /// address is printed in its fuller form only when the table has more than one central
        /// unit.
        /// </summary>
        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
            {
            var RsmInt = new ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(ProsoftNames).Assembly);
            var RsmNbt = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);
            var RsmPic = new ResourceManager("be.cyladex.resources.Resources.Pictures", typeof(ProsoftNames).Assembly);
            if (extended)
                {
                var data = new String[2];
                var width = new[] { 1, 7 };
                var indent = new[] { 4, 3 };
                data[0] = RsmNbt.GetString(NAME_PROPERTY);
                data[1] = Name;
                element.AddText(data, width, indent);
                element.AddBlankLine(6);
                
                string temp = "";

                if (tabel.Centrales.Count > 1)
                    {
                    temp = BusAddress.ToFullIpString(true);
                    }
                else
                    {
                    temp = BusAddress.ToFullIpString(false);
                    }
                data[0] = RsmNbt.GetString("Adress");
                data[1] = temp;
                element.AddText(data, width, indent);
                element.AddBlankLine(6);

                data[0] = RsmNbt.GetString("Type");
                data[1] = GetInterfaceDefaultName();
                element.AddText(data, width, indent);
                element.AddBlankLine(6);

                var image = GetImage(RsmPic);
                if (image != null)
                    element.AddImage(image);
                element.AddBlankLine(6);

                // Zone addresses are built on this interface's central unit from fixed channel
                // codes and the stored zone numbers, and the table turns them into display names.
                if (HasAudSens())
                    {
                    var fields = new[]
                                {
                                "IDS_Sensorzone",
                                "IDS_Audiozone",
                                "IDS_RGBzone"
                                };
                    var fillIn = new[]
                                {
                                tabel.GetDisplayString(new TTAdres(BusAddress.CentralUnit, 20, (short)mSensorzone), false, false),
                                tabel.GetDisplayString(new TTAdres(BusAddress.CentralUnit, 31, (short)mAudiozone), false, false),
                                tabel.GetDisplayString(new TTAdres(BusAddress.CentralUnit, 217, (short) mRgbZone), false, false)
                                };

                    var names = new string[fields.Length];
                    for (var i = 0; i < fields.Length; i++)
                        {
                        names[i] = RsmNbt.GetString(fields[i]);
                        }    
                    var widthT = new[] { 1, 8, 6 };
                    element.AddText(names, widthT, 4);
                    element.AddBlankLine(6);
                    element.AddText(fillIn, widthT, 3);
                    }
                element.AddBlankLine();
                PrintButtons(element, tabel, page);
                }
            else
                {
                // The compact form puts address and name in one column, separated by a space.
                var data = new String[1];
                var width = new[] { 1 };
                if (tabel.Centrales.Count > 1)
                    {
                    data[0] = BusAddress.ToFullIpString(true) + " " + Name;
                    }
                else
                    {
                    data[0] = BusAddress.ToFullIpString(false) + " " + Name;
                    }
                element.AddText(data, width, 3);
                }
            }

        public virtual Image GetImage(ResourceManager RsmPic)
            {
            return null;
            }

        protected virtual void PrintButtons(PrintElement element, DoipTable tabel, int page)
            {
            }

        /// <summary>
        /// Prints the button with a one-based label, so slot index 0 appears as button 1.
        /// </summary>
        protected void PrintButton(PrintElement element, int index, bool kort, bool lang, bool remote, bool button,
                                   bool inverted, bool edge, DoipTable tabel, int page)
            {
            PrintButton(element, index, (index + 1).ToString(), kort, lang, remote,button, inverted, edge, tabel, page);
            }

        /// <summary>
        /// Loads the localized short, long and button labels, each followed by a colon, and hands
        /// off to the full overload.
        /// </summary>
        protected void PrintButton(PrintElement element, int index, string printindex, bool kort, bool lang, bool remote, bool button,
                                   bool inverted, bool edge, DoipTable tabel, int page)
            {
            var RsmNbt = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);
            PrintButton(element, index, printindex, kort, lang, remote, button, inverted, edge, tabel,
                        RsmNbt.GetString("Short") + ":", RsmNbt.GetString("Long") + ":", RsmNbt.GetString("Button") + ":");
            }
        
        /// <summary>
        /// Prints a header with the button's info and a comma-separated list of settings that
        /// differ from normal, then the requested function sets. Any exception cuts the output
        /// short but is swallowed, and the trailing blank line is always added.
        /// </summary>
        protected void PrintButton(PrintElement element, int index, string printindex, bool kort, bool lang, bool remote, bool button,
                                   bool inverted, bool edge, DoipTable tabel, String tkort, String tlang, string knop)
            {
            try
                {
                var sh = new ShortNames();
                var RsmNbt = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);

                // Only unusual states are listed: control disabled, remote disabled, input
                // inverted, and edge-triggered for bistable buttons.
                var kl = ""; ;
                var dual = false;
                if (button && !mButtons[index].EnableButton)
                    {
                    kl += RsmNbt.GetString("Button_Control") + " ";
                    kl += RsmNbt.GetString("NO") + ", ";
                    }
                if (remote && !mButtons[index].EnableRemote)
                    {
                    kl += RsmNbt.GetString("Remote_Control") + " ";
                    kl += RsmNbt.GetString("NO") + ", ";
                    }

                if (inverted && mButtons[index].Invert)
                    {
                    kl += RsmNbt.GetString("Input_Inverted") + " ";
                    kl += RsmNbt.GetString("YES") + ", ";
                    }

                if (mButtons[index].IsBistable)
                    {
                    dual = true;
                    if (edge)
                        {
                        kl += RsmNbt.GetString("Edge_Trigered") + " ";
                        kl += RsmNbt.GetString("YES");
                        }
                    }

                // Strips the ", " left by the last listed setting. Example: button disabled and
                // inverted gives "<Button_Control> <NO>, <Input_Inverted> <YES>".
                kl = kl.TrimEnd(new[] { ' ', ',' });

                // With nothing unusual, the header goes out as a single-column line instead of the
                // two-column form.
                if (!kl.Equals(""))
                    {
                    var vars = new string[2];
                    vars[0] = knop + " " + printindex + ": " + mButtons[index].GetInfo();
                    vars[1] = kl;
                    var width = new[] { 1, 4 };
                    var indent = new[] { 4, 5 };
                    element.AddText(vars, width, indent);
                    }
                else
                    element.AddText(knop + " " + printindex + ": " + mButtons[index].GetInfo(),4, 1);

                element.AddBlankLine(6);
                if (kort)
                    {
                    PrintButtonFunctionSet(element, mButtons[index].getSFncSet(), tabel, tkort, sh);
                    }
                if (lang)
                    {
                    PrintButtonFunctionSet(element, mButtons[index].getLFncSet(), tabel, tlang, sh);
                    }
                // A bistable button always prints its extra short and long sets, whether or not
                // the edge column was requested.
                if (dual)
                    {
                    PrintButtonFunctionSet(element, mButtons[index].ExtraShort, tabel, RsmNbt.GetString("ExtraShort"), sh);
                    PrintButtonFunctionSet(element, mButtons[index].ExtraLong, tabel, RsmNbt.GetString("ExtraLong"), sh);
                    }
                }
            catch (Exception)
                {
                }
            element.AddBlankLine();
            }

        /// <summary>
        /// Function 0 prints without a short prefix. Functions 31 and 20 add the table's option
        /// name. Every other function prints the ShortNames abbreviation indexed by its code,
        /// followed by the table's display string.
        /// </summary>
        private void PrintButtonFunctionSet(PrintElement element, TTFncSet fs, DoipTable tabel, string text, ShortNames sh)
            {
            if (fs.mFnc == 0)
                {
                element.AddData(text, tabel.GetDisplayString(fs), 3, 10);
                return;
                }
            if (fs.mFnc == 31 || fs.mFnc == 20)
                {
                var temp = sh.FncShort[fs.mFnc] + tabel.GetDisplayString(fs);
                temp = temp + " " + tabel.GetOptionName(fs);
                element.AddData(text, temp, 3, 10);
                return;
                }
            element.AddData(text, sh.FncShort[fs.mFnc] + tabel.GetDisplayString(fs), 3, 10);
            }

        internal virtual bool IsPhysicalBusLoad()
            {
            return true;
            }

        protected override void PrepareInterfaceForBinaryOrXML(IDoipTableManager tabel)
            {
            }

        protected override List<byte> GetInterfaceDataBinary(DoipTable tabel)
            {
            return null;
            }

        protected override IXMLWritable GetInterfaceDataXML()
            {
            return null;
            }

        protected override void ReadInterfaceData(XmlNode node)
            {
            }

        [Obsolete("Use AddSensorForIndex(TTSensor, int) instead")]
        internal void AddSensorKeyForIndex(int key, int index)
            {
            }

        /// <summary>
        /// For the three kinds listed below the sensor takes over the input slot, so the button at
        /// the same key is emptied but keeps its key.
        /// </summary>
        internal virtual void AddSensorForIndex(TTSensor sensor, int index)
            {
            Sensors.Add(index, sensor);
            if (Kind == Interfaces.DALI_INTERFACE ||
                Kind == Interfaces.DALI_8_BUTTON ||
                Kind == Interfaces.SENSOR_8DX)
                {
                DeleteButtonForKey(index);
                }
            }
        
        /// <summary>
        /// Tells whether a given input on a given kind is digital. Example: kind 220 gives true for
        /// inputs 0 to 3 and false from 4 on; kind 88 gives true from input 6 and kind 16 from
        /// input 5. Unlisted kinds give false.
        /// </summary>
        internal static bool IsDigitalInput(int type, int input)
            {
            switch (type)
                {
                case 207:
                    if (input == 0) return true;
                    break;
                case 220:
                case 221:
                case 244:
                case 245:
                    if (input < 4) return true;
                    break;
                // Types on which every input is digital
                case 9:
                case 10:
                case 30:
                case 31:
                case 34:
                case 55:
                case 57:
                case 63:
                case 64:
                case 66:
                    return true;
                case 88:
                    if (input > 5) return true;
                    break;
                // Old touch panel
                case 16:
                    if (input > 4) return true;
                    break;
                }
            return false;
            }

        /// <summary>
        /// Throwaway-instance query, as in GetTotalCounts.
        /// </summary>
        internal static bool IsLCDInterface(int kind) 
            {
            var iif = CreateInputInterface(kind, null);
            return iif.IsLCDTP();
            }
        
        public virtual int GetFirstGroupNr()
            {
            return 1;
            }

        public virtual bool IsAlbeNorInterface()
            {
            return false;
            }

        public virtual bool IsIPInterface()
            {
            return false;
            }

        /// <summary>
        /// Returns the index itself when a sensor is stored under that key, and 0 otherwise, so a
        /// sensor at key 0 cannot be told apart from a missing one.
        /// </summary>
        public int GetSensNumberForIndex(int index)
            {
            foreach (KeyValuePair<int, TTSensor> keyValuePair in Sensors)
                {
                if (keyValuePair.Key == index)
                    {
                    return keyValuePair.Key;
                    }
                }
            return 0;
            }

        public virtual List<ConfigurableInputFunctions> ConfigurableFunctionsForInput(int inputNr, DefForm inputType)
            {
            return new List<ConfigurableInputFunctions>();
            }

        /// <summary>
        /// The copy receives fresh start offsets from the table's next free numbers for this kind
        /// on the target central unit. Only then is it rebuilt, because Initialize numbers every
        /// device from those offsets.
        /// </summary>
        public override Interface CreateCopy(BusAdres address, DoipTable table)
            {
            var result = (InputInterface)(base.CreateCopy(address, table));
            result.SetStartOffsets(new InputStartOffsets(table.GetNextILatch(GetKind(), false, null, address.CentralUnit)));
            result.Initialize();
            return result;
            }

        public override BusAdres CreateAddress(CentralUnit centrale, DoipTable table)
            {
            // IP modules take an address from a fixed range (1 to 99 on bus 5, the IP bus)
            // instead of one sized by the extra-interface count.
            if (IsIPInterface())
                {
                return table.GetNextIOAdress(centrale.Nr, false, 5, 1, 99);
                }
            // Other modules take the next free address sized to hold this kind's extra interfaces
            // as well.
            return table.GetNextIOAdress(centrale, false, GetMaxExtraCount());
            }

        public virtual void AddExtraInterfaces(DoipTable table)
            {   
            }

         protected void AddExtraInterfaces(DoipTable table, int type)
            {
            AddExtraInterfaces(table, type, 1);
            }   

        /// <summary>
        /// Each extra interface gets the bus address right after this one's, offset by its loop
        /// position (1, 2, ...), and is registered in the table under its own hash code.
        /// </summary>
        protected void AddExtraInterfaces(DoipTable table, int type, int count)
            {
            for (var i = 1; i <= count; i++)
                {
                var iif = CreateExtraInterfaceWhithoutAddress(table, type);
                iif.SetAddress(new BusAdres(BusAddress.GetHashCode() + i), table);
                iif.Address = new TTAdres(Address.GetHashCode() + 1);
                table.InputInterfaces.Add(iif.GetHashCode(), iif);
                }
            }

        protected virtual InputInterface CreateExtraInterfaceWhithoutAddress(DoipTable table, int type)
            {
            return table.CreateInterfaceWithoutAddress(type, BusAddress.CentralUnit);
            }

        /// <summary>
        /// Example: a TDS number of 123 yields "TDS123: " followed by the catalog name.
        /// </summary>
        public string GetInterfaceTDSName()
            {
            return "TDS" + GetTDS() + ": " + GetInterfaceDefaultName();
            }

        public virtual string GetInterfaceDefaultName()
            {
            var RsmInt = new ResourceManager("be.cyladex.resources.Resources.TdsCatalog", typeof(ProsoftNames).Assembly);
            return GetInterfaceDefaultName(RsmInt);
            }

        /// <summary>
        /// The catalog is keyed by "TDS" plus the kind's TDS number.
        /// </summary>
        protected virtual string GetInterfaceDefaultName(ResourceManager RsmInt)
            {
            return RsmInt.GetString("TDS" + GetTDS());
            }

        public virtual bool HasRotation()
            {
            return false;
            }

        /// <summary>
        /// Only option lines, whose first field is "o", are handled; every other line is ignored,
        /// and the result is always null.
        /// </summary>
        public override object ProcesLineFromNbt(DoipTable doipTable, string line, int version, bool fixAudioZoneLoad=false)
            {
            var sets = line.Split(new[] { ';' });

			if (sets[0] == "o")
                {
                ProcesOptionLineFromNbt(doipTable, sets, version,fixAudioZoneLoad);
                }
            
            return null;
            }

        /// <summary>
        /// A second field of "d" or "l" carries display data, which only LCD panels accept and for
        /// which the sensor display list is created on first use. IP interfaces read address data.
        /// All others read zones and options.
        /// </summary>
        protected virtual void ProcesOptionLineFromNbt(DoipTable doipTable, string[] sets, int version, bool fixAudioZoneLoad = false)
            {
            if (sets[1].Equals("d") || sets[1].Equals("l"))
                {
                if (!IsLCDTP()) return;
                if (mSensorDisplayInfo == null)
                    {
                    mSensorDisplayInfo = new List<LcdInfo>();
                    }
                ProcessDisplayInfo(sets);
                }
            else if (IsIPInterface())
                {
                ProcessIPInfo(sets);
                }
            else
                {
                ProcessStandardOptions(sets, fixAudioZoneLoad);
                }
            }

        /// <summary>
        /// Reads "o;audio;sensor;rgb;options"; a four-field line has no RGB zone, which is then set
        /// to 0. With fixAudioZoneLoad the audio field is first split into a low byte and a high
        /// byte and rebuilt through TTAudioZone. Example: 0x0203 gives high byte 2 and low byte 3.
        /// </summary>
        protected virtual void ProcessStandardOptions(string[] sets, bool fixAudioZoneLoad = false)
            {
            if (fixAudioZoneLoad)
                {
                int Kamp = Int32.Parse(sets[1]);
                byte zoneN = (byte)(Kamp & 0xFF);
                byte zoneG = (byte)((Kamp & 0xFF00) >> 8);
                sets[1] = TTAudioZone.GenerateLookUpKey(zoneG, zoneN).ToString();
                }
            mAudiozone = Int32.Parse(sets[1]);
            mSensorzone = Int32.Parse(sets[2]);
            if (sets.Length == 4)
                {
                mRgbZone = 0;
                setOptions(Int32.Parse(sets[3]));
                }
            else
                {
                mRgbZone = Int32.Parse(sets[3]);
                setOptions(Int32.Parse(sets[4]));
                }
            
            }
        
        /// <summary>
        /// Three fields give IP address then port. Otherwise the second field picks what follows:
        /// "0" an IP address, "1" a UUID. The port is read from the fourth field either way.
        /// </summary>
        private void ProcessIPInfo(string[] sets)
            {
            if (sets.Length == 3)
                {
                BusAddress.IpAddress = sets[1];
                BusAddress.IpPort = Int32.Parse(sets[2]);
                }
            else
                {
                if (sets[1] == "0")
                    {
                    BusAddress.IpAddress = sets[2];
                    }
                else if (sets[1] == "1")
                    {
                    BusAddress.UUID = sets[2];
                    }
                BusAddress.IpPort = Int32.Parse(sets[3]);
                }
            }

        /// <summary>
        /// Numbers below 0x1000 have their zone in the high byte and are first moved to the
        /// zone-in-top-nibble form. Example: 0x0305 becomes 0x3005, which splits into zone 3 and
        /// number 5 and is added as a sensor display entry at that address.
        /// </summary>
        protected virtual void AddSensorDisplayInfo(int sensNr)
            {
            if (sensNr < 0x1000)
                {
                int Z = ((sensNr & 0xFF00) >> 8);
                sensNr = ((sensNr & 0xFF) | (Z << 12));
                }
            byte z = (byte)((sensNr & 0xF000) >> 12);
            var adr = (short)(sensNr & 0x0FFF);

            var info = new LcdInfo(new TTAdres(z, 20, adr).GetHashCode());
            mSensorDisplayInfo.Add(info);
            }

        internal virtual void WriteDisplayInfo(NbtStreamWriter stwr, DoipTable table)
            {
            
            }

        /// <summary>
        /// Both lists are stored by reference, not copied.
        /// </summary>
        public void SetDisplayInfo(List<LcdInfo> sensDisplayInfo, List<LcdInfo> audioDisplayInfo)
            {
            mSensorDisplayInfo = sensDisplayInfo;
            AudioDisplayInfo = audioDisplayInfo;
            }

        /// <summary>
        /// Writes the "I" header, the option line, internal inputs and outputs, digital and analog
        /// inputs, audio zones, an optional buzzer line and, for LCD panels, display info, in that
        /// order.
        /// </summary>
        public override void WriteToNbt(NbtStreamWriter stwr, DoipTable table)
            {
            // Two fixed -1 values fill header fields between the sensor start and the other-device
            // start.
            stwr.WriteData("I", GetKind(), Name, BusAddress.CentralUnit,
                           BusAddress.Autobus, BusAddress.AutobusAddress, RelStart, DimStart,
                           MotStart, InpStart, SensStart, -1, -1, OtherDeviceStart);
            // GetOptionLine returns null when the interface has no audio/sensor support.
            stwr.WriteLine(GetOptionLine());

            WriteInternalInputs(stwr, table);
            WriteInternalOutputs(stwr, table);
            
            WriteDigInputs(stwr, table);
            WriteAnaInputs(stwr, table);

            try
                {
                WriteAudZones(stwr, table);
                }
            catch (Exception)
                {
                throw;
                }

            // Beep panels get one fixed buzzer line: "+", local index 1, channel 51, this
            // interface's bus-address hash and a name built from the interface name.
            if (IsBeepTP())
                stwr.WriteLine("+;" + 1 + ";" + 51 + ";" + BusAddress.GetHashCodeNC() + ";Buzzer on " + Name);
            if (IsLCDTP())
                {
                WriteDisplayInfo(stwr, table);
                }
            }

        /// <summary>
        /// Always writes the five-field form, with the RGB zone, which ProcessStandardOptions
        /// recognises by its length.
        /// </summary>
        protected virtual string GetOptionLine()
            {
            if (!HasAudSens())
                return null;
            return "o;" + mAudiozone + ";" + mSensorzone + ";" + mRgbZone + ";" + getOptions();
            }

        internal virtual void WriteAudZones(NbtStreamWriter stwr, DoipTable table)
            {
             
            }

        internal void WriteDigInputs(NbtStreamWriter stwr, DoipTable table)
            {
            WriteDigInputs(stwr, true, true, table);
            }

        internal virtual void WriteInternalInputs(NbtStreamWriter stwr, DoipTable table)
            {
            }

        internal virtual void WriteInternalButtonFunctionSets(TTButton sw, NbtStreamWriter stwr, DoipTable table)
            {
            }
        
        internal virtual void WriteInternalOutputs(NbtStreamWriter stwr, DoipTable table)
            {
            }

        /// <summary>
        /// Walks the loop counter as a button key, so only keys from 0 to Count minus 1 are
        /// written, and emptied slots are skipped. Each button line uses channel 52 and number
        /// InpStart plus index, and is followed by its function sets.
        /// </summary>
        internal virtual void WriteDigInputs(NbtStreamWriter stwr, bool kort, bool lang, DoipTable table)
            {
            var chan = 52;
            for (var index = 0; index < mButtons.Count; index++)
                {
                var sw = GetButtonAtIndex(index);
                if (sw != null)
                    { 
                    var feedBack = ButtonHasFeedBack(index);
                    stwr.WriteData("+", index, chan, InpStart + index, sw.GetInfo(), sw.EnableButton, sw.EnableRemote,
                                   sw.IsBistable, sw.Invert, sw.EngravingTop, sw.EngravingBottom, feedBack, sw.IsInUse);
                    WriteButtonFunctionSets(sw, stwr, kort, lang);
                    WriteInternalButtonFunctionSets(sw, stwr, table);
                    }
                }
            }

        /// <summary>
        /// Sets are tagged 'k' for short, 'l' for long, 'e' and 'f' for the extras, and the extras
        /// are written only for bistable buttons.
        /// </summary>
        protected void WriteButtonFunctionSets(TTButton sw, NbtStreamWriter stwr, bool kort, bool lang)
            {
            if (kort)
                {
                WriteFncSet(sw.getSFncSet(), stwr, 'k');
                }
            if (lang)
                {
                WriteFncSet(sw.getLFncSet(), stwr, 'l');
                }
            if (sw.IsBistable)
                {
                WriteFncSet(sw.ExtraShort, stwr, 'e');
                WriteFncSet(sw.ExtraLong, stwr, 'f');
                }
            }

        /// <summary>
        /// A function-30 set is written as pointing at this interface's own bus-address hash and
        /// central unit, keeping its load as the action and its level, so the saved file ties it to
        /// this panel.
        /// </summary>
        protected virtual void WriteFncSet(TTFncSet fs, NbtStreamWriter stwr, char type)
            {
            if (fs.mFnc == 30)
                {
                var temp = new TTFncSet(30, (short)BusAddress.GetHashCodeNC(), BusAddress.CentralUnit,
                            (Actions)fs.Load, fs.Lvl, 0);
                temp.WriteToNbt(stwr, type);
                }
            else
                {
                fs.WriteToNbt(stwr, type);
                }
            }
        
        internal virtual void WriteAnaInputs(NbtStreamWriter stwr, DoipTable table)
            {
            foreach (KeyValuePair<int, TTSensor> keyValuePair in Sensors)
                {
                try
                    {
                    var sens = keyValuePair.Value;
                    WriteAnaInput(stwr, keyValuePair.Key, sens, table);
                    }
                catch (Exception)
                    {
                    throw;
                    }
                }
            }

        /// <summary>
        /// A null sensor writes nothing. Otherwise the sensor line uses channel 20 and the sensor's
        /// own address number, and the sensor then writes its own data.
        /// </summary>
        internal void WriteAnaInput(NbtStreamWriter stwr, int index, TTSensor sens, DoipTable table)
            {
            if (sens == null) return;
            int chan = 20;
            stwr.WriteData("+", index, chan, sens.Address.mNr, sens.Name, sens.GetSensType());
            sens.WriteToNbt(stwr, table);
            }

        /// <summary>
        /// Non-bistable buttons never use their extra sets, so these are reset to empty sets;
        /// emptied slots are skipped.
        /// </summary>
        public void CheckRemoveExtraFunctions()
            {
            foreach (var ittSwitch in mButtons.Values)
                {
                if (ittSwitch != null && !ittSwitch.IsBistable)
                    {
                    ittSwitch.ExtraLong = new TTFncSet();
                    ittSwitch.ExtraShort = new TTFncSet();
                    }
                }
            }

        public virtual bool IsValidAddress(BusAdres ba)
            {
            return true;
            }

        public virtual void AddSerialDevicesToList(SortedList<string, List<string>> backupList, SortedList<string, List<string>> centralUnitList)
            {
            }

        /// <summary>
        /// Groups serial device types under their brand, adding a type only once per brand.
        /// </summary>
        protected void AddSerialDeviceToList(TTSerialDevice serialDev, SortedList<string, List<string>> brandTypeList)
            {
            if (brandTypeList.ContainsKey(serialDev.mBrand))
                {
                if (!brandTypeList[serialDev.mBrand].Contains(serialDev.mType))
                    {
                    brandTypeList[serialDev.mBrand].Add(serialDev.mType);
                    }
                }
            else
                {
                var temp = new List<string>();
                temp.Add(serialDev.mType);
                brandTypeList.Add(serialDev.mBrand, temp);
                }
            }

        /// <summary>
        /// Overwrites the sensor start and count and the option value, then appends the offset
        /// suffix for the alias to the name, so each call with a non-empty suffix lengthens the
        /// name again.
        /// </summary>
        internal void UpdateHVACConfig(short start, int count, int opt, string alias)
            {
            this.SensStart = start;
            this.SensCount = count;
            this.Option = opt;
            var offsetPostName = GetOffsetPostName(alias);
            if (offsetPostName != "")
                Name += " " + offsetPostName;
            }
        }
    }
