/*
 * An analog input interface with one sensor that holds a chosen serial HVAC device and turns its
 * serial codes into a binary download with a Fletcher checksum. mSeralDevice keeps the brand and
 * type, and SetHVAC looks up the matching SerialTypeHVAC into mHvacDevice, so the two change
 * together. GetOptionLine writes brand, type and the stored FletcherSum, which is refreshed only
 * when GetInterfaceDataBinary or GetInterfaceDownloadData builds the binary. Reading an option
 * line restores brand and type but not the checksum.
 */
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.convertors;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.doip.interfaces;
using be.cyladex.nbtbase.doip.interfaces.helper;
using be.cyladex.nbtfile.interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using System.Resources;
using System.Security.AccessControl;


namespace be.cyladex.nbtfile.doip.interfaces {
    public class IR_Cookie_HVAC : AnalogInputInterface, IIrCookieInterface {

        /// <summary>
        /// Until SetHVAC runs, this empty-named default answers the Allow* properties and the
        /// binary build.
        /// </summary>
        private SerialTypeHVAC mHvacDevice = new SerialTypeHVAC("", CarrierType.KHZ_56);

        private TTSerialDevice mSeralDevice = new TTSerialDevice();

        public int FletcherSum { get; set; }

        public IR_Cookie_HVAC(bool fillDefaults, BusAdres ba, InputStartOffsets offsets = null)
            : base((int)be.cyladex.nbtbase.constants.Interfaces.IR_COOKIE_HVAC, ba, fillDefaults, offsets) {
        }
        protected override void InitializeCounts() {
            SensCount = 1;
        }

        public override int GetTDS() {
            return 14065;
        }

        protected override string GetInterfaceDefaultName(ResourceManager RsmInt) {
            return RsmInt.GetString("TDS14065HVAC");
        }

        public void SetHVAC(TTSerialDevice hvacDevice) {
            mSeralDevice = hvacDevice;
            // Looks up the brand, then the type within it; the explicit cast throws
            // InvalidCastException if that entry is not a SerialTypeHVAC.
            this.mHvacDevice = (SerialTypeHVAC)(SerialLibrary.mSerialBrands[hvacDevice.mBrand].mTypes[hvacDevice.mType]);
        }

        internal override void AddSensorForIndex(TTSensor sensor, int index) {
            base.AddSensorForIndex(sensor, index);
        }

        public override void AddSerialDevicesToList(SortedList<string, List<string>> backupList, SortedList<string, List<string>> centralUnitList) {
            if (this.mHvacDevice != null) {
                // Only the backup list receives the device; centralUnitList is left unchanged.
                AddSerialDeviceToList(this.mSeralDevice, backupList);
            }
        }

        //Binary serialization section
        protected override string GetOptionLine() {
            // Example: brand "BrandA", type "TypeB" and checksum 1234 give "o;BrandA;TypeB;1234;".
            return "o;" + this.mSeralDevice.mBrand + ";" + this.mSeralDevice.mType + ";" + FletcherSum.ToString() + ";";
        }
        protected override void ProcesOptionLineFromNbt(DoipTable table, string[] sets, int version, bool fixAudioZoneLoad = false) {
            TTSerialDevice ttDevice = new TTSerialDevice();
            // Fields follow GetOptionLine: sets[1] is the brand and sets[2] the type; sets[3], the
            // checksum, is not read.
            ttDevice.mBrand = sets[1];
            ttDevice.mType = sets[2];
            SetHVAC(ttDevice);
        }
        protected override List<byte> GetInterfaceDataBinary(DoipTable tabel) {
            var binary = IrCookieBinaryCreator.GetIrCookieBinary(mHvacDevice.mSerialCodes, new HvacActionConvertor());
            // Recorded as a side effect so that later option lines and download data carry the
            // checksum of this binary.
            this.FletcherSum = TTHash.CalcFletcher(binary);
            return binary;
        }


        public override object Clone() {
            var clone = (IR_Cookie_HVAC)base.Clone();
            // The clone receives a fresh device holding the same brand and type, and SetHVAC
            // repeats the library lookup for it.
            TTSerialDevice tt = new TTSerialDevice();
            tt.mBrand = this.mSeralDevice.mBrand;
            tt.mType = this.mSeralDevice.mType;
            clone.SetHVAC(tt);
            return clone;
        }

        public string GetBrandTypeString() {
            return this.mSeralDevice.mBrand + " / " + this.mSeralDevice.mType;
        }

        public TTSerialDevice GetHVACDevice() {
            return this.mSeralDevice;
        }

        public Tuple<int, IList<byte>> GetInterfaceDownloadData(DoipTable tabel) {
            // The binary is built first, so FletcherSum read next belongs to this same data.
            var data = GetInterfaceDataBinary(tabel);
            return new Tuple<int, IList<byte>>(this.FletcherSum, data);
        }

        /// <summary>
        /// These read the current mHvacDevice, so they change whenever SetHVAC selects another
        /// device.
        /// </summary>
        public bool AllowCooling => this.mHvacDevice.ModeAndSpeed.HasCooling;
        public bool AllowHeating => this.mHvacDevice.ModeAndSpeed.HasHeating;
        public bool AllowVentilation => this.mHvacDevice.ModeAndSpeed.HasVentilation;
        public bool AllowDry => this.mHvacDevice.ModeAndSpeed.HasDry;
        public bool Cyladex => this.mHvacDevice.mCyladex;
        public int SupportedFanSpeeds => (int)this.mHvacDevice.ModeAndSpeed.SpeedCount;

        public bool HasSwing => this.mHvacDevice.ModeAndSpeed.HasSwing;

        public bool HasAutoSpeed => this.mHvacDevice.ModeAndSpeed.HasAutoSpeed;

        public TTSerialDevice GetSerialDevice() {
            return this.mSeralDevice;
        }
    }
}
