/*
 * Models HVAC interfaces reached over IP, which use sensors and have no inputs. Daikin and
 * Mitsubishi are printed as sensor lists and report their own group and zone bounds. An
 * AirConditioning interface stores an extra Option value: GetOptionLine writes it, and
 * ProcesOptionLineFromNbt reads it back in the same field order. Static helpers build Modbus slave
 * labels from a numeric brand type.
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.print.print;
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Resources;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public class HVACInputInterface : InputInterface
    {
        /// <summary>
        /// Runs after the base constructor, so the fixed name "AIRCO" replaces any name the base
        /// set.
        /// </summary>
        internal HVACInputInterface(int kind, BusAdres ba, bool fillDefaults, nbtbase.classes.InputStartOffsets offsets = null) : base(kind, ba, fillDefaults, offsets)
        {
            if (Kind == Interfaces.AirConditioning)
            {
                Name = "AIRCO";
            }
        }
        protected override void InitializeCounts()
        {
            //AC heeft 0
        }

        /// <summary>
        /// Only the sensor start is taken, since these interfaces have no inputs.
        /// </summary>
        protected override void SetStartOffsets_Internal(nbtbase.classes.InputStartOffsets offsets)
        {
            SensStart = offsets.SensorStart;
        }

        /// <summary>
        /// Reads the fields that GetOptionLine writes, skipping the leading "o": field 1 is Option,
        /// field 2 the IP address and field 3 the port. A non-numeric Option or port makes
        /// int.Parse throw, and fewer than four fields throws on the index. Other kinds use the
        /// base parser.
        /// </summary>
        protected override void ProcesOptionLineFromNbt(DoipTable table, String[] sets, int version, bool fixAudioZoneLoad = false)
        {
            if (Kind == Interfaces.AirConditioning)
            {
                Option = int.Parse(sets[1]);
                BusAddress.IpAddress = sets[2];
                BusAddress.IpPort = int.Parse(sets[3]);
            }
            else
            {
                base.ProcesOptionLineFromNbt(table, sets, version, fixAudioZoneLoad);
            }
        }
        public override bool IsExternalHvacInterface()
        {
            switch (Kind)
            {
                case Interfaces.Daikin:
                case Interfaces.Mitsubishi:
                case Interfaces.AirConditioning:
                    return true;
            }
            return false;
        }
        /// <summary>
        /// AirConditioning writes "o;Option;Ip;Port" and every other kind writes "o;Ip;Port", so
        /// the two formats differ in field count.
        /// </summary>
        protected override string GetOptionLine()
        {
            if (Kind == Interfaces.AirConditioning)
            {
                return "o;" + Option + ";" + BusAddress.IpAddress + ";" + BusAddress.IpPort;
            }
            return "o;" + BusAddress.IpAddress + ";" + BusAddress.IpPort;
        }

        /// <summary>
        /// The first group number is 0 for every kind.
        /// </summary>
        public override int GetFirstGroupNr()
        {
            return 0;
        }

        /// <summary>
        /// Joins the literal prefix for the type to the brand name with a space, so type 5 gives
        /// "TDS20061ME: Mitsubishi Electric". An unknown type yields a single space.
        /// </summary>
        public static string GetModbusSlaveName(int type)
        {
            string brand = "";
            switch (type)
            {
                case 1: brand = "TDS20061DA:"; break;
                case 8: brand = "TDS20061HI:"; break;
                case 5: brand = "TDS20061ME:"; break;
                case 9: brand = "TDS20061PA:"; break;
                case 2: brand = "TDS20061SY:"; break;
                case 3: brand = "TDS20061TO:"; break;
                case 10: brand = "TDS20062GR:"; break;
                case 7: brand = "TDS20062LG:"; break;
                case 6: brand = "TDS20062MH:"; break;
                case 11: brand = "TDS20062SS:"; break;
                case 4: brand = "TDS20063FU:"; break;
            }
            return brand + " " + GetHVACBrandName(type);
        }

        /// <summary>
        /// Uses Kind rather than a type number and covers only Daikin and Mitsubishi; any other
        /// kind gets an empty string.
        /// </summary>
        public string GetHVACBrandName()
        {
            if (Kind == Interfaces.Daikin)
            {
                return "Daikin";
            }
            else if (Kind == Interfaces.Mitsubishi)
            {
                return "Mitsubishi electric";
            }
            return "";
        }

        private static String GetHVACBrandName(int brand)
        {
            switch (brand)
            {
                case 1:
                    return "Daikin";
                case 2:
                    return "Sanyo";
                case 3:
                    return "Toshiba";
                case 4:
                    return "Fujitsu";
                case 5:
                    return "Mitsubishi Electric";
                case 6:
                    return "Mitsubishi Heavy";
                case 7:
                    return "LG";
                case 8:
                    return "Hitachi";
                case 9:
                    return "Panasonic";
                case 10:
                    return "Gree";
                case 11:
                    return "Samsung";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Daikin and Mitsubishi are never counted as a physical bus load.
        /// </summary>
        internal override bool IsPhysicalBusLoad()
        {
            var kind = Kind;
            if (kind == Interfaces.Daikin || kind == Interfaces.Mitsubishi)
            {
                return false;
            }
            return base.IsPhysicalBusLoad();
        }
        /// <summary>
        /// Only Daikin and Mitsubishi print anything. They print sensor indexes 0 to Sensors.Count
        /// - 1, and an index missing from Sensors prints spacing only.
        /// </summary>
        protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
        {
            var kind = Kind;
            if (kind == Interfaces.Daikin || kind == Interfaces.Mitsubishi)
            {
                for (int i = 0; i < Sensors.Count; i++)
                {
                    PrintSensButton(element, i, tabel);
                }
            }
        }

        /// <summary>
        /// The blank-line spacing is always written. The zone line is added only when a sensor
        /// exists at the index, and its zone address comes from the sensor's hash code.
        /// </summary>
        private void PrintSensButton(PrintElement element, int index, DoipTable tabel)
        {
            System.Resources.ResourceManager RsmPNR = new System.Resources.ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            element.AddBlankLine(6);
            if (Sensors.ContainsKey(index))
            {
                string sadre = TTSensor.getZoneAdres(Sensors[index].GetHashCode(), tabel);
                element.AddData(RsmPNR.GetString("IDS_Sensorzone") + " " + sadre + ":", Sensors[index].Name, 3, 10);
            }
            element.AddBlankLine();
        }

        /// <summary>
        /// Returns null rather than an empty list for every kind, so callers get no binary block
        /// and must handle null.
        /// </summary>
        protected override List<byte> GetInterfaceDataBinary(DoipTable tabel)
        {
            return null;
        }

        /// <summary>
        /// Returns four bytes in the order begin group, end group/mode, begin zone, end zone. The
        /// default is 1, 0xF7, 1, 32. Daikin uses 0, 0, 0, 0x7F and Mitsubishi uses 0, 0, 1, 0x32.
        /// </summary>
        public byte[] GetGroupZoneBounds()
        {
            byte beginGroup = 1;
            byte endGroupMode = 0xF7;
            byte beginZone = 1;
            byte endZone = 32;

            switch (Kind)
            {
                case Interfaces.Daikin:
                    beginGroup = 0x00;
                    endGroupMode = 0x00;
                    beginZone = 0x00;
                    endZone = 0x7F;
                    break;
                case Interfaces.Mitsubishi:
                    beginGroup = 0x00;
                    endGroupMode = 0x00;
                    beginZone = 0x01;
                    endZone = 0x32;
                    break;
            }

            return new byte[] { beginGroup, endGroupMode, beginZone, endZone };
        }


        public override bool IsIPInterface()
        {
            switch (Kind)
            {
                case Interfaces.Daikin:
                case Interfaces.Mitsubishi:
                case Interfaces.AirConditioning:
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Ignores both arguments and offers only CuOutput, in a new list on each call.
        /// </summary>
        public override List<ConfigurableInputFunctions> ConfigurableFunctionsForInput(int inputNr, DefForm inputType)
        {
            return new List<ConfigurableInputFunctions>() { ConfigurableInputFunctions.CuOutput };
        }

        public override int GetTDS()
        {
            switch (Kind)
            {
                case Interfaces.Daikin:
                case Interfaces.Mitsubishi:
                case Interfaces.AirConditioning:
                    return 15200;
            }
            return 0;
        }

        protected override string GetInterfaceDefaultName(ResourceManager RsmInt)
        {
            if (Kind == Interfaces.Mitsubishi)
            {
                return RsmInt.GetString("TDS15200Mitsubishi");
            }
            return base.GetInterfaceDefaultName(RsmInt);
        }

        /// <summary>
        /// Unlike the other input interfaces, this keeps the alias and appends the sensor range.
        /// Alias "X" with SensStart 5 and 3 sensors gives "X (5 - 7)", one sensor gives "X (5)",
        /// and no sensors give just "X".
        /// </summary>
        protected override string GetOffsetPostName(string alias)
        {
            if (SensCount == 0)
                return $"{alias}";
            else if (SensCount == 1)
                return $"{alias} ({SensStart})";
            else
                return $"{alias} ({SensStart} - {SensStart + SensCount - 1})";
        }
    }
}
