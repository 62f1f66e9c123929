/*
 * Computes where a new interface's address blocks can go and what capacity ceilings apply, and
 * turns addresses, icons, rooms and audio or temperature actions into display text. GetNextILatch
 * collects every address already taken by interfaces on one central unit, sorts each category, and
 * for each category the interface kind uses, finds the first run of free addresses wide enough for
 * that kind's block. Dimmer, buzzer, access control, motion, RGB and ventilation starts come from
 * separate lookups. The GetMax methods return ceilings, many scaled by the number of central units
 * in Centrales. The display-string methods resolve an address to a GUI entry or a device and let
 * the device format itself, while GetOptionName maps action codes to resource text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using be.cyladex.guitable;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtfile.interfaces;
using System.Resources;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile.doip
{
    public partial class DoipTable: INotifyPropertyChanged, INotifyPreviewPropertyChanged
    {
        #region Addressing

        /// <summary>
        /// Returns twelve start addresses in a fixed order: inputs, sensors, audio zones, audio
        /// sources, other devices, displays, dimmers, buzzers, access control, motion, ventilation,
        /// RGB. A zero means the kind needs no block in that category. kind selects the block
        /// sizes, cen limits which interfaces count as occupying addresses, and iinterf is the
        /// interface being placed: its own ranges are left out unless addMInterface is true, and in
        /// that case iinterf must be non-null.
        /// </summary>
        public int[] GetNextILatch(int kind, bool addMInterface, InputInterface iinterf, int cen)
        {
            // Union drops duplicates, so an interface found in both dictionaries is counted once.
            // Output interfaces are cast to the Interface base first so that both sequences share
            // one element type.
            List<Interface> allIfaces = OutputInterfaces.Select(x => (Interface)x.Value).Union(InputInterfaces.Select(x => x.Value)).ToList();
            // Each list gathers every address in use for its category. Duplicates do no harm:
            // equal neighbours differ by 0 and never form a gap.
            List<int> inputs = new List<int>();
            List<int> sens = new List<int>();
            List<int> audZones = new List<int>();
            List<int> audSources = new List<int>();
            List<int> other = new List<int>();
            List<int> display = new List<int>();
            foreach (var iface in allIfaces)
            {
                // The match is on bus address, so any entry at iinterf's bus address is skipped
                // and its current ranges do not block its own placement.
                if (iinterf != null && iface.BusAddress.Equals(iinterf.BusAddress))
                {
                    continue;
                }
                // MInterface kinds and interfaces on a central unit other than cen are not counted
                // as occupying addresses.
                if (iface.Kind == Interfaces.MInterface || iface.BusAddress.CentralUnit != cen)
                {
                    continue;
                }
                // Each interface takes Count consecutive addresses from its Start; for example,
                // InpStart 17 with InpCount 8 occupies 17 to 24.
                for (int i = 0; i < iface.InpCount; i++)
                {
                    inputs.Add(iface.InpStart + i);
                }
                for (int i = 0; i < iface.SensCount; i++)
                {
                    sens.Add(iface.SensStart + i);
                }
                for (int i = 0; i < iface.AudZoneCount; i++)
                {
                    audZones.Add(iface.AudZoneStart + i);
                }
                for (int i = 0; i < iface.AudSourceCount; i++)
                {
                    audSources.Add(iface.AudSourceStart + i);
                }
                // AlbeNor interfaces also contribute the Load of each entry in mAudSources, on top
                // of their contiguous audio source range.
                AlbeNorInterface albeNorInterface = iface as AlbeNorInterface;
                if (albeNorInterface != null)
                {
                    audSources.AddRange(albeNorInterface.mAudSources.Values.Select(x => (int)x.Load));
                }
                for (int i = 0; i < iface.OtherCount; i++)
                {
                    other.Add(iface.OtherDeviceStart + i);
                }
                for (int i = 0; i < iface.LcdCount; i++)
                {
                    display.Add(iface.LcdStart + i);
                }
            }
            // Sensor loads from the table are added without the central-unit filter, which applies
            // only to interfaces.
            sens.AddRange(Sensors.Values.Select(x => (int)x.Load));
            // Adds back iinterf's own ranges only when asked. This block reads iinterf without a
            // null check.
            if (addMInterface)
            {
                for (int i = 0; i < iinterf.InpCount; i++)
                {
                    inputs.Add(iinterf.InpStart + i);
                }
                for (int i = 0; i < iinterf.SensCount; i++)
                {
                    sens.Add(iinterf.SensStart + i);
                }
                for (int i = 0; i < iinterf.AudZoneCount; i++)
                {
                    audZones.Add(iinterf.AudZoneStart + i);
                }
                for (int i = 0; i < iinterf.AudSourceCount; i++)
                {
                    audSources.Add(iinterf.AudSourceStart + i);
                }
                AlbeNorInterface albeNorInterface = iinterf as AlbeNorInterface;
                if (albeNorInterface != null)
                {
                    audSources.AddRange(albeNorInterface.mAudSources.Values.Select(x => (int)x.Load));
                }
                for (int i = 0; i < iinterf.OtherCount; i++)
                {
                    other.Add(iinterf.OtherDeviceStart + i);
                }
                for (int i = 0; i < iinterf.LcdCount; i++)
                {
                    display.Add(iinterf.LcdStart + i);
                }
            }
            // Sorting is required, because the gap searches below compare only neighbouring
            // entries.
            inputs.Sort();
            sens.Sort();
            audZones.Sort();
            audSources.Sort();
            other.Sort();
            display.Sort();

            // Each result stays 0 unless its category's block size from GetTotalCounts is
            // positive.
            int maxInp = 0;
            int maxSens = 0;
            int maxAudZones = 0;
            int maxAudSources = 0;
            int maxOthers = 0;
            int maxDisplay = 0;
            int maxDimmerStart = 0;
            int maxBuzzerStart = 0;
            int maxACStart = 0;
            int maxMotionStart = 0;
            int maxVentilationStart = 0;
            int maxRgbStart = 0;

            // Each non-zero field of isos is the number of consecutive addresses this kind needs
            // in that category. A zero skips the category.
            InputStartOffsets isos = InputInterface.GetTotalCounts(kind);

            if (isos.InpStart > 0)
            {
                // Entries of -1 are dropped before the search so that they count neither as taken
                // addresses nor as the lowest neighbour.
                inputs = inputs.Where(x => x != -1).ToList();
                bool found = false;
                // Kinds whose list group contains 8 search from address 1 upward; all other kinds
                // place their inputs at 4096 or above.
                if (ProsoftClass.GetListGroup(kind).Contains(8))
                {
                    // For example, with block 8 and lowest used address 9, addresses 1 to 8 are
                    // clear, so the result is 1.
                    if (inputs.Count > 0 && inputs[0] > isos.InpStart) //Startadres is nog vrij!
                    {
                        maxInp = 1;
                    }
                    else
                    {
                        // Takes the first gap wider than the block. With block 8 and used
                        // addresses 1 to 8 and then 20, the difference 20 - 8 = 12 > 8, so the
                        // block starts at 9 and 9 to 16 stay clear of 20.
                        for (int i = 1; i < inputs.Count; i++)
                        {
                            if (inputs[i] - inputs[i - 1] > isos.InpStart)
                            {
                                maxInp = inputs[i - 1] + 1;
                                found = true;
                                break;
                            }
                        }
                        // When no gap fits, the block goes after the highest used address, or
                        // starts at 1 when nothing is in use.
                        if (!found)
                        {
                            if (inputs.Count > 0)
                            {
                                maxInp = inputs[inputs.Count - 1] + 1;
                            }
                            else
                            {
                                maxInp = 1;
                            }
                        }
                    }
                }
                else
                {
                    if (inputs.Count > 0 && inputs[0] > isos.InpStart + 4096)
                    {
                        maxInp = 1;
                    }
                    // Only gaps whose upper neighbour lies above 4095 plus the block size count,
                    // and the start is raised to at least 4096. For example, block 16 with used
                    // 4096 to 4111 and 4200 gives 4200 - 4111 = 89 > 16, so the result is 4112.
                    for (int i = 1; i < inputs.Count; i++)
                    {
                        if (inputs[i] > 4095 + isos.InpStart && inputs[i] - inputs[i - 1] > isos.InpStart)
                        {
                            maxInp = inputs[i - 1] + 1;
                            if (maxInp < 4096)
                            {
                                maxInp = 4096;
                            }
                            found = true;
                            break;
                        }
                    }
                    // Without a fitting gap the block goes after the highest used input, never
                    // below 4096. With no inputs at all it starts at 4096.
                    if (!found)
                    {
                        if (inputs.Count > 0)
                        {
                            maxInp = inputs[inputs.Count - 1] + 1;
                            if (maxInp < 4096)
                            {
                                maxInp = 4096;
                            }
                        }
                        else
                        {
                            maxInp = 4096;
                        }
                    }
                }
            }
            // Sensors, audio zones, audio sources, other devices and displays use the same
            // first-fit search as the non-4096 input branch, each with its own block size.
            if (isos.SensorStart > 0)
            {
                sens = sens.Where(x => x != -1).ToList();
                bool found = false;
                if (sens.Count > 0 && sens[0] > isos.SensorStart) //Startadres is nog vrij!
                {
                    maxSens = 1;
                }
                else
                {
                    for (int i = 1; i < sens.Count; i++)
                    {
                        // For example, with block 2 and sensors 1, 2 and 5, the difference 5 - 2 =
                        // 3 > 2, so the block starts at 3 and fills 3 and 4.
                        if (sens[i] - sens[i - 1] > isos.SensorStart)
                        {
                            maxSens = sens[i - 1] + 1;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        if (sens.Count > 0)
                        {
                            maxSens = sens[sens.Count - 1] + 1;
                        }
                        else
                        {
                            maxSens = 1;
                        }
                    }
                }
            }
            // Audio zones use the same first-fit search, with isos.AudZoneStart as the block size.
            if (isos.AudZoneStart > 0)
            {
                audZones = audZones.Where(x => x != -1).ToList();
                bool found = false;
                if (audZones.Count > 0 && audZones[0] > isos.AudZoneStart) //Startadres is nog vrij!
                {
                    maxAudZones = 1;
                }
                else
                {
                    for (int i = 1; i < audZones.Count; i++)
                    {
                        if (audZones[i] - audZones[i - 1] > isos.AudZoneStart)
                        {
                            maxAudZones = audZones[i - 1] + 1;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        if (audZones.Count > 0)
                        {
                            maxAudZones = audZones[audZones.Count - 1] + 1;
                        }
                        else
                        {
                            maxAudZones = 1;
                        }
                    }
                }
            }
            // The audio source list includes the AlbeNor mAudSources loads gathered above, so the
            // search also avoids those addresses.
            if (isos.AudSourceStart > 0)
            {
                audSources = audSources.Where(x => x != -1).ToList();
                bool found = false;
                if (audSources.Count > 0 && audSources[0] > isos.AudSourceStart) //Startadres is nog vrij!
                {
                    maxAudSources = 1;
                }
                else
                {
                    for (int i = 1; i < audSources.Count; i++)
                    {
                        if (audSources[i] - audSources[i - 1] > isos.AudSourceStart)
                        {
                            maxAudSources = audSources[i - 1] + 1;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        if (audSources.Count > 0)
                        {
                            maxAudSources = audSources[audSources.Count - 1] + 1;
                        }
                        else
                        {
                            maxAudSources = 1;
                        }
                    }
                }
            }
            // Other devices use the same first-fit search, with isos.OtherStart as the block size.
            if (isos.OtherStart > 0)
            {
                other = other.Where(x => x != -1).ToList();
                bool found = false;
                if (other.Count > 0 && other[0] > isos.OtherStart) //Startadres is nog vrij!
                {
                    maxOthers = 1;
                }
                else
                {
                    for (int i = 1; i < other.Count; i++)
                    {
                        if (other[i] - other[i - 1] > isos.OtherStart)
                        {
                            maxOthers = other[i - 1] + 1;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        if (other.Count > 0)
                        {
                            maxOthers = other[other.Count - 1] + 1;
                        }
                        else
                        {
                            maxOthers = 1;
                        }
                    }
                }
            }
            // Displays use the same first-fit search over the collected Lcd ranges.
            if (isos.DisplayStart > 0)
            {
                display = display.Where(x => x != -1).ToList();
                bool found = false;
                if (display.Count > 0 && display[0] > isos.DisplayStart) //Startadres is nog vrij!
                {
                    maxDisplay = 1;
                }
                else
                {
                    for (int i = 1; i < display.Count; i++)
                    {
                        if (display[i] - display[i - 1] > isos.DisplayStart)
                        {
                            maxDisplay = display[i - 1] + 1;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        if (display.Count > 0)
                        {
                            maxDisplay = display[display.Count - 1] + 1;
                        }
                        else
                        {
                            maxDisplay = 1;
                        }
                    }
                }
            }
            // The remaining categories are delegated. Dimmer and buzzer lookups get cen cast to
            // byte, while access control gets cen unchanged.
            if (isos.DimmerStart > 0)
            {
                maxDimmerStart = GetNextFreeDimmerStart(isos.DimmerStart, (byte)cen);
            }
            if (isos.BuzzerStart > 0)
            {
                maxBuzzerStart = GetNextFreeBuzzerStart(isos.BuzzerStart, (byte)cen);
            }
            if (isos.AccessControlStart > 0)
            {
                maxACStart = GetNextFreeAccessControlStart(isos.AccessControlStart, cen);
            }
            // Motion and ventilation lookups pass 1 as the second argument, and only the first
            // element of the returned array is used.
            if (isos.MotionStart > 0)
            {
                maxMotionStart = GetNextMotionStart(isos.MotionStart, 1)[0];
            }
            if (isos.RgbStart > 0)
            {
                // For RGB the block size is passed as the type argument and the central unit is
                // fixed at 1. Kinds 160, 161 and 162 pass 500 as the device count, all others pass
                // 1.
                int type = isos.RgbStart;
                int cenl = 1;
                int devs = kind == 160 ||
                           kind == 161 ||
                           kind == 162
                    ? 500
                    : 1;
                maxRgbStart = GetNextFreeRgbStart(type, (byte)cenl, devs)[0];
            }
            if (isos.VentilationStart > 0)
            {
                maxVentilationStart = GetNextVentilationStart(isos.VentilationStart, 1)[0];
            }

            // Callers depend on this array order, so inserting or reordering entries shifts every
            // index they read.
            return new int[12] { maxInp, maxSens, maxAudZones, maxAudSources, maxOthers, maxDisplay, maxDimmerStart, maxBuzzerStart, maxACStart, maxMotionStart, maxVentilationStart, maxRgbStart };
        }

        /// <summary>
        /// A fixed ceiling that does not depend on how many central units exist.
        /// </summary>
        public short GetMaxClocks()
        {
            return 500;
        }

        public int GetMaxOpus()
        {
            // Comes from the maxDomusDimmerWithExt field rather than a constant, so it follows
            // whatever that field holds.
            return maxDomusDimmerWithExt;
        }

        /// <summary>
        /// Scales at 250 per central unit: 3 units give 750, and an empty Centrales gives 0.
        /// </summary>
        public int GetMaxTrans()
        {
            return 250 * (Centrales.Count);
        }

        public int GetMaxMotion()
        {
            return 250 * (Centrales.Count);
        }

        /// <summary>
        /// GetMaxRGB below scales by 512 per unit, so the two RGB ceilings differ.
        /// </summary>
        public int GetMaxRgb()
        {
            return 250 * (Centrales.Count);
        }

        /// <summary>
        /// The product is cast to short. At 250 per unit it stays in range up to 131 units (32750).
        /// </summary>
        public short GetMaxCLC()
        {
            return (short)(250 * (Centrales.Count));
        }

        public short GetMaxVentilationEngine()
        {
            return (short)(250 * (Centrales.Count));
        }

        public short GetMaxGui()
        {
            return 250;
        }

        public short GetMaxCTC()
        {
            return (short)(250 * (Centrales.Count));
        }

        public short GetMaxMotorGroup()
        {
            return 500;
        }

        /// <summary>
        /// Fixed at 500, unlike GetMaxLCD, which returns 500 per central unit.
        /// </summary>
        public short GetMaxLcd()
        {
            return 500;
        }

        public short GetMaxTwGroup()
        {
            return 500;
        }

        public short GetMaxRgbGroup()
        {
            return 500;
        }

        public short GetMaxDimGroup()
        {
            return 500;
        }

        public int GetMaxTimed()
        {
            return 250 * (Centrales.Count);
        }

        public short GetMaxFan()
        {
            return (short)(250 * (Centrales.Count));
        }

        public short GetMaxVent()
        {
            return (short)(250 * (Centrales.Count));
        }

        public short GetMaxFanCoil()
        {
            return (short)(250 * (Centrales.Count));
        }

        public short GetMaxCPConnector()
        {
            return (short)(250 * (Centrales.Count));
        }

        public short GetMaxInverterDevice()
        {
            return (short)(250 * (Centrales.Count));
        }

        public short GetMaxSmartBatteryDevice()
        {
            return (short)(250 * (Centrales.Count));
        }

        /// <summary>
        /// Allows 500 per unit, so 2 units give 1000.
        /// </summary>
        public short GetMaxIfElse()
        {
            return (short)(500 * (Centrales.Count));
        }

        /// <summary>
        /// Motor, relay and dimmer ceilings are fixed at 504 rather than 500.
        /// </summary>
        public short GetMaxMotor()
        {
            return 504;
        }

        public short GetMaxOhterDevices()
        {
            return 500;
        }

        public int GetMaxMotFncs()
        {
            return 250;
        }

        public int GetMaxLMD()
        {
            // Adds 200 to 500 per unit, so 2 units give 1200.
            return (500 * (Centrales.Count)) + 200;
        }

        /// <summary>
        /// Allows 512 per unit. Cast to short, the product stays in range up to 63 units (32256).
        /// </summary>
        public short GetMaxRGB()
        {
            return (short)(512 * (Centrales.Count));
        }

        public short GetMaxVideoDoorPhones()
        {
            return (short)(512 * (Centrales.Count));
        }

        public int GetMaxTC()
        {
            return 512 * (Centrales.Count);
        }

        public int GetMaxSharedOutput()
        {
            return 512 * (Centrales.Count);
        }

        public int GetMaxTLM()
        {
            return 50 * (Centrales.Count);
        }

        public int GetMaxLCD()
        {
            return 500 * (Centrales.Count);
        }

        public short GetMaxStep()
        {
            return (short)(50 * (Centrales.Count));
        }

        public int GetMaxGMD()
        {
            return 50;
        }

        public int GetMaxAstroClock()
        {
            return 4;
        }

        /// <summary>
        /// Allows ten presets per audio source. With 2 units GetMaxAudioSource is 1000, which gives
        /// 10000.
        /// </summary>
        public int GetMaxAudioPresets()
        {
            return GetMaxAudioSource() * 10;
        }

        public int GetMaxRelais()
        {
            return 504;
        }

        public int GetMaxDimmer()
        {
            return 504;
        }

        public short GetMaxProces()
        {
            return (short)(250 * (Centrales.Count));
        }

        public short GetMaxCalculation()
        {
            return 250;
        }

        public short GetMaxSensor()
        {
            return 500;
        }

        public short GetMaxAudioZone()
        {
            return (short)(500 * (Centrales.Count));
        }

        public short GetMaxAudioSource()
        {
            return (short)(500 * (Centrales.Count));
        }

        public int GetMaxMessage()
        {
            return 500 * (Centrales.Count);
        }

        public short GetMaxFlag()
        {
            return (short)(500 * (Centrales.Count));
        }

        public short GetMaxChart()
        {
            return (short)(500 * (Centrales.Count));
        }

        public short GetMaxCond()
        {
            return (short)(500 * (Centrales.Count));
        }

        public int GetMaxRoom()
        {
            return 500;
        }

        public int GetMaxSections()
        {
            return 50;
        }

        /// <summary>
        /// Input and output interfaces each allow 120 per central unit.
        /// </summary>
        public short GetMaxInputInterfaces()
        {
            return (short)(120 * (Centrales.Count));
        }

        public short GetMaxOutputInterfaces()
        {
            return (short)(120 * (Centrales.Count));
        }

        #endregion

        #region GetDisplayStrings

        /// <summary>
        /// Formats the function set's source address with its number but without the function.
        /// </summary>
        public string GetDisplayString(TTFncSet fs)
        {
            return GetDisplayString(fs.GetSourceAdres(),false, true);
        }

        /// <summary>
        /// Looks for a GUI entry first and then for any device at the address. Returns an empty
        /// string when neither exists.
        /// </summary>
        public string GetDisplayString(TTAdres address, bool addFunction = false, bool addNumber = true)
        {

            // MULTIFUNCTION and GUI addresses both resolve to a GUI entry. The address is
            // rewritten in place, so the caller's TTAdres object is changed to GUI when TTAdres is
            // a class.
            // MULTIFUNCTION has no own code: GUI_TABLE (55) is the function DoipGuiTable is built with.
            if (address.mFnc == (int)Functions.GUI_TABLE || address.mFnc == (int)Functions.GUI)
            {
                address.mFnc = (int)Functions.GUI; //dit is hetzelfde
                // This lookup matches on the rewritten address, so the rewrite above must happen
                // before it.
                DoipGuiTable tt = Guis.Values.FirstOrDefault(x => x.Address.Equals(address));
                if (tt != null)
                {
                    return tt.GetName();
                }
            }

            // Also reached when no GUI entry matched. For GUI-family addresses this lookup then
            // runs with mFnc already set to GUI.
            TTDevice dev = this.GetDevice<TTDevice>(address);
            if (dev == null)
            {
                return "";
            }
            return GetDisplayString(dev, addFunction, addNumber);
        }

        /// <summary>
        /// When no device resolves, the result is just pre, because the inner call returns an empty
        /// string.
        /// </summary>
        public string GetDisplayString(string pre, TTAdres address, bool addFunction = false, bool addNumber = true)
        {
            return pre + GetDisplayString(address, addFunction, addNumber);
        }

        public string GetDisplayString(TTDevice dev, bool addFunction = false, bool addNumber = true)
        {
            if (dev == null)
            {
                return "";
            }
            // The device formats its own text and receives this table as context.
            return dev.GetDisplayString(addFunction, addNumber, this);
        }
        
        /// <summary>
        /// Negative icons give an empty string whatever NameOnly is. Icon 0 is named only when
        /// TextForNone is set, and any exception from the IconNames lookup leaves the name empty.
        /// </summary>
        public string GetIconDisplayName(int icon, bool NameOnly)
        {
            string toRet = "";
            if (icon < 0)
            {
                return toRet;
            }
            if (icon != 0 || TextForNone)
            {
                try
                {
                    toRet += IconNames[(Icons)icon];
                }
                catch (Exception)
                {

                }
            }
            // With NameOnly, an empty name becomes a lone ». Otherwise » is appended as a
            // separator with spaces, so icon 0 without TextForNone yields just that separator.
            return NameOnly ? toRet.Equals("") ? "»" : toRet : toRet + " » ";
        }

        /// <summary>
        /// Follows the same rules as GetIconDisplayName but reads Rooms[room].Name. Here the
        /// TextForNone test also sits inside the try, and any exception from indexing Rooms or
        /// reading Name leaves the name empty.
        /// </summary>
        public string GetRoomDisplayName(int room, bool NameOnly)
        {
            string toRet = "";
            if (room < 0)
            {
                return toRet;
            }
            try
            {
                if (room != 0 || TextForNone)
                {
                    toRet += Rooms[room].Name;
                }
            }
            catch (Exception)
            {

            }
            return NameOnly ? toRet.Equals("") ? "»" : toRet : toRet + " » ";
        }

        /// <summary>
        /// Only function codes 31 and 20 have option names. Any other code, or an action without a
        /// case, returns an empty string.
        /// </summary>
        public string GetOptionName(TTFncSet fs)
        {

            switch (fs.mFnc)
            {
                case 31:
                    // Source and synchron actions for the same input share one text, while the
                    // local variants have keys of their own.
                    switch (fs.Act)
                    {
                        case Actions.AVSOURCEFM:
                        case Actions.AVSYNCHRONFM:
                            return RmPSTxt.GetString("AUDIOFM");
                        case Actions.AVSOURCECD:
                        case Actions.AVSYNCHRONCD:
                            return RmPSTxt.GetString("AUDIOCD");
                        case Actions.AVSOURCEMD:
                        case Actions.AVSYNCHRONMD:
                            return RmPSTxt.GetString("AUDIOTAPE");
                        case Actions.AVSOURCEVIDEO:
                        case Actions.AVSYNCHRONVIDEO:
                            return RmPSTxt.GetString("AUDIOVIDEO");
                        case Actions.AVSOURCEAUX:
                        case Actions.AVSYNCHRONAUX:
                            return RmPSTxt.GetString("AUDIOAUX");
                        case Actions.AVSOURCE6:
                        case Actions.AVSYNCHRONSOURCE6:
                            return RmPSTxt.GetString("AUDIOSRC6");
                        case Actions.AVSOURCE7:
                        case Actions.AVSYNCHRONSOURCE7:
                            return RmPSTxt.GetString("AUDIOSRC7");
                        case Actions.AVSOURCE8:
                        case Actions.AVSYNCHRONSOURCE8:
                            return RmPSTxt.GetString("AUDIOSRC8");
                        case Actions.AVLOCALFM:
                            return RmPSTxt.GetString("AUDIOLFM");
                        case Actions.AVLOCALCD:
                            return RmPSTxt.GetString("AUDIOLCD");
                        case Actions.AVLOCALMD:
                            return RmPSTxt.GetString("AUDIOLTAPE");
                        case Actions.AVLOCALVIDEO:
                            return RmPSTxt.GetString("AUDIOLVIDEO");
                        case Actions.AVLOCALAUX:
                            return RmPSTxt.GetString("AUDIOLAUX");
                        case Actions.AVLOCALSOURCE6:
                            return RmPSTxt.GetString("AUDIOLSRC6");
                        case Actions.AVLOCALSOURCE7:
                            return RmPSTxt.GetString("AUDIOLSRC7");
                        case Actions.AVLOCALSOURCE8:
                            return RmPSTxt.GetString("AUDIOLSRC8");
                        case Actions.AVSOURCEOFF:
                            return RmPSTxt.GetString("AUDIOOFF");
                        case Actions.AVSOURCESWITCH:
                            return RmPSTxt.GetString("AUDIOSWITCH");
                        case Actions.AVVOLUMEUP:
                            return RmPSTxt.GetString("AUDIOUP");
                        case Actions.AVVOLUMEDOWN:
                            return RmPSTxt.GetString("AUDIODOWN");
                        case Actions.AVMUTE:
                            return RmPSTxt.GetString("AUDIOMUTE");
                        case Actions._0:
                            return RmPSTxt.GetString("AUDIOKEY0");
                        case Actions._1:
                            return RmPSTxt.GetString("AUDIOKEY1");
                        case Actions._2:
                            return RmPSTxt.GetString("AUDIOKEY2");
                        case Actions._3:
                            return RmPSTxt.GetString("AUDIOKEY3");
                        case Actions._4:
                            return RmPSTxt.GetString("AUDIOKEY4");
                        case Actions._5:
                            return RmPSTxt.GetString("AUDIOKEY5");
                        case Actions._6:
                            return RmPSTxt.GetString("AUDIOKEY6");
                        case Actions._7:
                            return RmPSTxt.GetString("AUDIOKEY7");
                        case Actions._8:
                            return RmPSTxt.GetString("AUDIOKEY8");
                        case Actions._9:
                            return RmPSTxt.GetString("AUDIOKEY9");
                    }
                    break;
                case 20:
                    // The keys do not follow the action names throughout: PRESETAUTO gives
                    // TEMPDAYSTANDBY, PRESETECO gives TEMPCOOL and PRESETMANUAL gives TEMPDRY.
                    // Check this table, not the names, when changing texts.
                    switch (fs.Act)
                    {
                        case Actions.PRESETONOFF:
                            return RmPSTxt.GetString("TEMPONOFF");
                        case Actions.SDAYNIGHT:
                            return RmPSTxt.GetString("TEMPDAYNIGHT");
                        case Actions.PRESETAUTO:
                            return RmPSTxt.GetString("TEMPDAYSTANDBY");
                        case Actions.SETAUTO:
                            return RmPSTxt.GetString("TEMPSTANDBYNIGHT");
                        case Actions.SETDAY:
                            return RmPSTxt.GetString("TEMPDAG");
                        case Actions.SETNIGHT:
                            return RmPSTxt.GetString("TEMPNACHT");
                        case Actions.SETSTANDBY:
                            return RmPSTxt.GetString("TEMPSTANDBY");
                        case Actions.SETFROSTPROTECTION:
                            return RmPSTxt.GetString("TEMPFROST");
                        case Actions.TEMPUP:
                            return RmPSTxt.GetString("TEMPUP");
                        case Actions.TEMPDOWN:
                            return RmPSTxt.GetString("TEMPDOWN");
                        case Actions.SETWINDOWOPEN:
                            return RmPSTxt.GetString("TEMPWINDOWOPEN");
                        case Actions.SETFANSPEEDAUTO:
                            return RmPSTxt.GetString("TEMPSPAUTO");
                        case Actions.SETFANSPEEDLOW:
                            return RmPSTxt.GetString("TEMPSPLOW");
                        case Actions.SETFANSPEEDMED:
                            return RmPSTxt.GetString("TEMPSPMED");
                        case Actions.SETFANSPEEDHIGH:
                            return RmPSTxt.GetString("TEMPSPHIGH");
                        case Actions.PRESETCOMFORT:
                            return RmPSTxt.GetString("TEMPAUTO");
                        case Actions.PRESETECO:
                            return RmPSTxt.GetString("TEMPCOOL");
                        case Actions.PRESETECO1:
                            return RmPSTxt.GetString("TEMPHEAT");
                        case Actions.PRESETHEATP:
                            return RmPSTxt.GetString("TEMPHEATP");
                        case Actions.PRESETMANUAL:
                            return RmPSTxt.GetString("TEMPDRY");
                        case Actions.PRESETECO2:
                            return RmPSTxt.GetString("TEMPVENT");
                        case Actions.PRESETECO3:
                            return RmPSTxt.GetString("TEMPSTOP");
                    }
                    break;
            }
            // Also reached through break when code 31 or 20 meets an action with no case.
            return "";
        }

        #endregion
    }
}
