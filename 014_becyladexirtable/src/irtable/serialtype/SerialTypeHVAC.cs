/*
 * Describes an HVAC device type: the modes, swing and fan speeds it offers, and its temperature
 * limits. These settings drive three paths. WriteSetup emits a SETUP line that the string-array
 * constructor reads back field by field. GetCodeCollectionList generates the full list of code
 * names, and GetCodesToDelete drops any stored code whose name is not in that list. The Kelvin
 * getters use both the configured limits and the temperatures of codes that hold recorded data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using be.cyladex.irtable.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.resources.Resources;

namespace be.cyladex.irtable.irtable.serialtype
{
    public class SerialTypeHVAC : SerialType
    {
        private const int DefaultAvailableMinimumTemperature = 16;
        private const int DefaultAvailableMaximumTemperature = 25;

        public float MaximumTemperature { get; set; }
        public float MinimumTemperature { get; set; }
        public HvacModeAndSpeedProperties ModeAndSpeed { get; set; }

        public override SerialFunctionType SerialFunctionType => SerialFunctionType.HVAC;

        public SerialTypeHVAC(string name, CarrierType type) : base(name, type)
        {
            MaximumTemperature = 25;
            MinimumTemperature = 16;
            ModeAndSpeed = new HvacModeAndSpeedProperties();
        }

        /// <summary>
        /// Reads the fields WriteSetup writes. Index 2 is the type name, used as the device name;
        /// 5–8 are the heat, cool, vent and dry flags; 9 is swing; 10 is the speed count as an int;
        /// 11 is auto speed; 12 and 13 are the maximum and minimum temperature. The chained
        /// constructor sets the 25/16 defaults first.
        /// </summary>
        public SerialTypeHVAC(string[] line, bool cyladex) : this(line[2], CarrierType.IR)
        {
            mCyladex = cyladex;
            ModeAndSpeed.SetMode(Sensors.MODE_HEAT, bool.Parse(line[5]));
            ModeAndSpeed.SetMode(Sensors.MODE_COOL, bool.Parse(line[6]));
            ModeAndSpeed.SetMode(Sensors.MODE_VENT, bool.Parse(line[7]));
            ModeAndSpeed.SetMode(Sensors.MODE_DRY, bool.Parse(line[8]));
            ModeAndSpeed.HasSwing = bool.Parse(line[9]);
            ModeAndSpeed.SpeedCount =  (SensorSpeeds)int.Parse(line[10]);
            // A line with only 11 fields leaves auto speed off.
            if (line.Length > 11)
            {
                ModeAndSpeed.HasAutoSpeed = bool.Parse(line[11]);
            }
            else
            {
                ModeAndSpeed.HasAutoSpeed = false;
            }
            // Without fields 12 and 13, the 25 and 16 defaults from the chained constructor stay.
            if (line.Length > 12)
            {
                MaximumTemperature = short.Parse(line[12]);
                MinimumTemperature = short.Parse(line[13]);
            }
        }

        /// <summary>
        /// After SETUP come brand, type, protocol, the literal HVAC, the seven mode and speed
        /// values, then the maximum and minimum temperature. These positions match the indices the
        /// string-array constructor reads.
        /// </summary>
        public override void WriteSetup(StreamWriter w, string brandName, string typeName)
        {
            w.WriteLine("SETUP;"
                                + brandName + ";"
                                + typeName + ";"
                                + mProtocolAsString + ";"
                                + "HVAC;"
                                + GetModeAndSpeedSetupProperties() + ";"
                                + MaximumTemperature + ";"
                                + MinimumTemperature);
        }

        private string GetModeAndSpeedSetupProperties()
        {
            var modeAndSpeedAsSetupProperties = new StringBuilder();
            modeAndSpeedAsSetupProperties.Append(ModeAndSpeed.HasHeating);
            modeAndSpeedAsSetupProperties.Append(";");
            modeAndSpeedAsSetupProperties.Append(ModeAndSpeed.HasCooling);
            modeAndSpeedAsSetupProperties.Append(";");
            modeAndSpeedAsSetupProperties.Append(ModeAndSpeed.HasVentilation);
            modeAndSpeedAsSetupProperties.Append(";");
            modeAndSpeedAsSetupProperties.Append(ModeAndSpeed.HasDry);
            modeAndSpeedAsSetupProperties.Append(";");
            modeAndSpeedAsSetupProperties.Append(ModeAndSpeed.HasSwing);
            modeAndSpeedAsSetupProperties.Append(";");
            modeAndSpeedAsSetupProperties.Append((int) ModeAndSpeed.SpeedCount);
            modeAndSpeedAsSetupProperties.Append(";");
            modeAndSpeedAsSetupProperties.Append(ModeAndSpeed.HasAutoSpeed);
            return modeAndSpeedAsSetupProperties.ToString();
        }


        /// <summary>
        /// ModeAndSpeed goes through its own Clone, while the base properties are copied by
        /// AddPropertiesToClone.
        /// </summary>
        public override object Clone()
        {
            var typeHVAC = new SerialTypeHVAC(mName, CarrierType);
            AddPropertiesToClone(typeHVAC);
            typeHVAC.MaximumTemperature = MaximumTemperature;
            typeHVAC.MinimumTemperature = MinimumTemperature;
            typeHVAC.ModeAndSpeed = (HvacModeAndSpeedProperties) ModeAndSpeed.Clone();
            return typeHVAC;
        }


        protected override IEnumerable<string> GetTypeSpecificDescriptionLines()
        {
            return new List<string>
            {
                "HVAC"
            };
        }

        
        /// <summary>
        /// All names go into one collection, in the order OFF, DRY, ventilation, heat, cool.
        /// Example: take swing, low/med/max speeds, auto speed and MaximumTemperature 25. Heating
        /// alone then adds 2 swings × 4 speeds × 10 temperatures (16–25) = 80 names.
        /// </summary>
        public override List<CodeCollection> GetCodeCollectionList()
        {
            var codeCollectionList = new List<CodeCollection>();
            var collection = new CodeCollection("HVAC", 1);
            codeCollectionList.Add(collection);
            collection.AddCodeDescription("OFF", "HVAC");
            if (ModeAndSpeed.HasDry) collection.AddCodeDescription("DRY", "HVAC");
            AddVentilationCodesToList(collection);
            AddHeatCodesToList(collection);
            AddCoolCodesToList(collection);
            return codeCollectionList;
        }

        
        /// <summary>
        /// Cooling runs from MinimumTemperature up to a fixed 30, and heating from a fixed 16 up to
        /// MaximumTemperature. The int cast truncates the float limits.
        /// </summary>
        private void AddCoolCodesToList(CodeCollection collection)
        {
            if (!ModeAndSpeed.HasCooling) return;
            AddHeatCoolCodesToList(collection, "COOL", (int)MinimumTemperature, 30);
        }

        private void AddHeatCodesToList(CodeCollection collection)
        {
            if (!ModeAndSpeed.HasHeating) return;
            AddHeatCoolCodesToList(collection, "HEAT", DefaultAvailableMinimumTemperature, (int)MaximumTemperature);
        }

        /// <summary>
        /// The nesting makes swing vary slowest and temperature fastest, giving names like 'HEAT
        /// 16°C, SPEED LOW, SWING OFF'. With no swing and no speed control, the trailing ', , ' is
        /// trimmed, leaving 'HEAT 16°C'. HvacActionConvertor parses these same names back into
        /// actions.
        /// </summary>
        private void AddHeatCoolCodesToList(CodeCollection collection, string mode, int minimum, int maximum)
        {
            foreach (var swing in GetSwings())
            foreach (var speed in GetSpeeds(true))
            for (var i = minimum; i <= maximum; i++)
                collection.AddCodeDescription((mode + " " + i + "°C, " + speed + ", " + swing).Trim(new[] { ',', ' ' }), "HVAC");
        }

        /// <summary>
        /// Ventilation has no temperature and no auto speed; without speed control the single name
        /// is 'VENT'.
        /// </summary>
        private void AddVentilationCodesToList(CodeCollection collection)
        {
            if (!ModeAndSpeed.HasVentilation) return;
            foreach (var speed in GetSpeeds(false))
                collection.AddCodeDescription(("VENT " + speed).Trim(), "HVAC");
        }

        /// <summary>
        /// SPEED_NOCONTROL yields one empty entry, so the callers' loops still run once and add no
        /// speed text.
        /// </summary>
        private List<string> GetSpeeds(bool includeAuto)
        {
            var speeds = new List<string>();
            if (ModeAndSpeed.SpeedCount == SensorSpeeds.SPEED_NOCONTROL) speeds.Add("");
            else
            {
                speeds.Add("SPEED LOW");
                // Any speed count other than SPEED_LOWMEDMAX gives only LOW and MAX.
                if (ModeAndSpeed.SpeedCount == SensorSpeeds.SPEED_LOWMEDMAX) speeds.Add("SPEED MED");
                speeds.Add("SPEED MAX");
                if (ModeAndSpeed.HasAutoSpeed && includeAuto) speeds.Add("SPEED AUTO");
            }
            return speeds;
        }

        /// <summary>
        /// Likewise, one empty entry stands for no swing, so the outer loop runs once.
        /// </summary>
        private List<string> GetSwings()
        {
            var swings = new List<string>();
            if (ModeAndSpeed.HasSwing)
            {
                swings.Add("SWING OFF");
                swings.Add("SWING ON");
            }
            else
            {
                swings.Add("");
            }
            return swings;
        }

        /// <summary>
        /// Names are matched exactly and case-sensitively against the freshly generated list. So
        /// codes left over after a mode, speed, swing or temperature limit is switched off are
        /// removed. A code is also removed if the lookup throws.
        /// </summary>
        protected override List<SerialCode> GetCodesToDelete()
        {
            var codeCollectionList = GetCodeCollectionList();
            var codesToDelete = new List<SerialCode>();
            foreach (var sCode in mSerialCodes)
                try
                {
                    if (codeCollectionList[0].CodeDescriptions.Find(cdd => cdd.Name.Equals(sCode.mName)) == null)
                        codesToDelete.Add(sCode);
                }
                catch (Exception)
                {
                    codesToDelete.Add(sCode);
                }
            return codesToDelete;
        }

        /// <summary>
        /// Adds 273 to the configured minimum, so 16 gives 289.
        /// </summary>
        public float GetMinimumTemperatureAsKelvin() => MinimumTemperature + 273;

        /// <summary>
        /// Returns the lowest temperature among COOL codes that hold recorded data, plus 273. With
        /// cooling off or nothing recorded, the default of 16 gives 289. Example: recorded COOL 18
        /// and 20 give 291.
        /// </summary>
        public float GetAvailableMinimumTemperatureAsKelvin()
        {
            int? minimumTemperature = null;
            if (ModeAndSpeed.HasCooling)
            {
                foreach (var temperature in GetRecordedTemperatures("COOL"))
                {
                    if (!minimumTemperature.HasValue || temperature < minimumTemperature) { minimumTemperature = temperature; }
                }
            }
            return (minimumTemperature ?? DefaultAvailableMinimumTemperature) + 273;
        }

        /// <summary>
        /// Mirror of the minimum: the highest recorded HEAT temperature, or 25, which gives 298
        /// when none is recorded.
        /// </summary>
        public float GetAvailableMaximumTemperatureAsKelvin()
        {
            int? maximumTemperature = null;
            if (ModeAndSpeed.HasHeating)
            {
                foreach (var temperature in GetRecordedTemperatures("HEAT"))
                {
                    if (!maximumTemperature.HasValue || temperature > maximumTemperature) { maximumTemperature = temperature; }
                }
            }
            return (maximumTemperature ?? DefaultAvailableMaximumTemperature) + 273;
        }

        /// <summary>
        /// A lazy sequence over the current codes. It skips names that do not parse and codes
        /// without recorded data.
        /// </summary>
        private IEnumerable<int> GetRecordedTemperatures(string mode)
        {
            foreach (var sCode in mSerialCodes)
            {
                int temperature;
                if (TryGetModeTemperature(sCode.mName, mode, out temperature) && IsRecorded(sCode))
                {
                    yield return temperature;
                }
            }
        }

        /// <summary>
        /// The prefix match ('COOL ', 'HEAT ') is case-sensitive, and the number sits between the
        /// prefix and '°C'. Example: 'COOL 18°C, SPEED LOW' gives Substring(5, 2) = '18'. A null
        /// name, a missing prefix, a missing '°C' or a non-number returns false.
        /// </summary>
        private static bool TryGetModeTemperature(string codeName, string mode, out int temperature)
        {
            temperature = 0;
            string prefix = mode + " ";
            if (codeName == null || !codeName.StartsWith(prefix)) return false;
            var tempIndex = codeName.IndexOf("°C", prefix.Length);
            if (tempIndex < 0) return false;
            return int.TryParse(codeName.Substring(prefix.Length, tempIndex - prefix.Length).Trim(), out temperature);
        }

        /// <summary>
        /// A code counts as recorded when HasCodeForNr reports a code for the mVolgNr of at least
        /// one of its parts. A code with no parts is not recorded.
        /// </summary>
        private static bool IsRecorded(SerialCode code)
        {
            foreach (var scPart in code.GetSerialCodePartList())
            {
                if (code.HasCodeForNr(scPart.mVolgNr)) return true;
            }
            return false;
        }

        public float GetMaximumTemperatureAsKelvin() => MaximumTemperature + 273;
    }
}
