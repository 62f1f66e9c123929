/*
 * Turns lists of keyed configuration items into semicolon-separated text blocks, one method per
 * item kind. Every method follows one pattern: it logs a start entry to innerLogStream, then for
 * each pair's Value writes an "F" header line of Fnc, Load, Centrale and Name plus kind-specific
 * fields. Some kinds add "o", "c" or "M" lines, and most append the output of
 * writeFunctionSet.WriteFunctionSet to the same StringBuilder. A failing item is logged at ERROR,
 * wrapped with its name, added to the caller's failedParsings list, and the loop continues with
 * the next item. The integer keys of the pairs are never written.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.guitable.guitable;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public sealed partial class IniWriterDevices : ILogProvider, IDisposable
    {
        /// <summary>
        /// Builds the text for a list of steps: per step a header ending in Toggle, an "o;p;" line
        /// with Icon and Room, then its function-set lines. Failures go into failedParsings and do
        /// not end the loop.
        /// </summary>
        public String GetStepAsString(List<KeyValuePair<Int32, TTLocalMood>> steps, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
        {
            StringBuilder sb = new StringBuilder();
            this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", $@"Start writing steps", LogLevel.INFO));

            // Items are written in list order. A null list throws here, outside the try, so that
            // exception reaches the caller instead of failedParsings.
            foreach (var step in steps)
            {
                // Taken before the try so the catch block can still name the item.
                var buffnbt = step.Value;

                // An exception thrown while writing this item is caught below, so one bad item
                // does not stop the rest. Text already appended for the item before the throw
                // remains in sb.
                try
                {
                    this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", $@"Start writing step {buffnbt.Name}", LogLevel.INFO));

                    // Header layout is F;Fnc;Load;Centrale;Name;Toggle. With Fnc 4, Load 7,
                    // Centrale 1 and Name "Hall" it starts "F;4;7;1;Hall;" and ends with Toggle's
                    // text.
                    sb.Append("F");
                    sb.Append(";");

                    sb.Append(buffnbt.Fnc);
                    sb.Append(";");

                    sb.Append(buffnbt.Load);
                    sb.Append(";");

                    sb.Append(buffnbt.Centrale);
                    sb.Append(";");

                    sb.Append(buffnbt.Name);
                    sb.Append(";");

                    sb.Append(step.Value.Toggle);
                    sb.AppendLine();


                    // The second line is the fixed "o;p;" followed by Icon and Room.
                    // GetConstantLightControlAsString and GetGeneralMoodAsString write the same
                    // layout.
                    sb.Append("o");
                    sb.Append(";");

                    sb.Append("p");
                    sb.Append(";");

                    sb.Append(step.Value.Icon);
                    sb.Append(";");

                    sb.Append(step.Value.Room);
                    sb.AppendLine();

                    // This is the only call in these methods that passes the two extra arguments
                    // false and true. The other calls pass fewer arguments.
                    this.writeFunctionSet.WriteFunctionSet(step.Value, sb, getTragetFunction, false, true);
                }
                catch (Exception e)
                {
                    // The wrapper message carries the item name and the inner message. The
                    // original exception is kept as InnerException, and its stack trace goes into
                    // the ERROR log entry.
                    Exception ex = new Exception("Failed writing step " + buffnbt.Name + ". " + e.Message, e);
                    this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", ex.Message, e.StackTrace, LogLevel.ERROR));
                    // Reported through the caller's list rather than thrown. The method still
                    // returns the text of the other items.
                    failedParsings.Add(ex);

                }
            }

            // One trailing Environment.NewLine is removed when the builder ends with one. On
            // .NET Framework under Windows that is "\r\n", 2 characters. For example
            // "F;1;2;3;Hall;True\r\n" becomes "F;1;2;3;Hall;True". An empty builder is left as it
            // is, because it has nothing to trim.
            if (sb.ToString().EndsWith(Environment.NewLine))
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the text for fan exhaust functions: a header with three extra settings per item,
        /// followed by that item's function-set lines. Errors are collected as in GetStepAsString.
        /// </summary>
        public String GetFanExhaustAsString(List<KeyValuePair<Int32, TTFanFnc>> fanexhausts, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
        {
            StringBuilder sb = new StringBuilder();
            this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", $@"Start writing fanexhaust", LogLevel.INFO));

            foreach (var fanexhaust in fanexhausts)
            {
                var buffnbt = fanexhaust.Value;

                try
                {
                    this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", $@"Start writing fanexhaust {buffnbt.Name}", LogLevel.INFO));

                    sb.Append("F");
                    sb.Append(";");

                    sb.Append(buffnbt.Fnc);
                    sb.Append(";");

                    sb.Append(buffnbt.Load);
                    sb.Append(";");

                    sb.Append(buffnbt.Centrale);
                    sb.Append(";");

                    sb.Append(buffnbt.Name);
                    sb.Append(";");

                    // After Name come mSetting, mDelay and mDelayedOn, so the header has eight
                    // fields: F;Fnc;Load;Centrale;Name;Setting;Delay;DelayedOn.
                    sb.Append(fanexhaust.Value.mSetting);
                    sb.Append(";");

                    sb.Append(fanexhaust.Value.mDelay);
                    sb.Append(";");

                    sb.Append(fanexhaust.Value.mDelayedOn);
                    sb.AppendLine();

                    // Called with three arguments, without the two flags the step writer passes.
                    this.writeFunctionSet.WriteFunctionSet(fanexhaust.Value, sb, getTragetFunction);
                }
                catch (Exception e)
                {
                    Exception ex = new Exception("Failed writing fanexhausts " + buffnbt.Name + ". " + e.Message, e);
                    this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", ex.Message, e.StackTrace, LogLevel.ERROR));
                    failedParsings.Add(ex);

                }
            }

            // Unlike the EndsWith check in GetStepAsString, any non-empty builder loses its last
            // Environment.NewLine.Length characters without checking what they are. With "\r\n"
            // that is 2 characters. Here those characters are whatever WriteFunctionSet appended
            // last for the final item.
            if (!String.IsNullOrEmpty(sb.ToString()))
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes one line per GUI table: F;mFnc;mNr;CentralUnit;name, taken from its Address and
        /// GetName(). Unlike the other writers it takes no target-function delegate and writes no
        /// function set.
        /// </summary>
        public string GetDoipGuiTableAsString(List<KeyValuePair<int, DoipGuiTable>> doipGuiTables, List<Exception> failedParsings)
        {
            StringBuilder sb = new StringBuilder();
            this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing doip gui tables", LogLevel.INFO));

            foreach (var doipGuiTable in doipGuiTables)
            {
                var buffnbt = doipGuiTable.Value;

                try
                {
                    // The name comes from GetName() here, not from a Name property as in the other
                    // writers.
                    this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", $@"Start writing doipGuitable {buffnbt.GetName()}", LogLevel.INFO));

                    sb.Append("F");
                    sb.Append(";");

                    // The three numeric fields take the header positions that Fnc, Load and
                    // Centrale hold in the other kinds.
                    sb.Append(buffnbt.Address.mFnc);
                    sb.Append(";");

                    sb.Append(buffnbt.Address.mNr);
                    sb.Append(";");

                    sb.Append(buffnbt.Address.CentralUnit);
                    sb.Append(";");

                    sb.Append(buffnbt.GetName());
                    sb.AppendLine();
                }
                catch (Exception e)
                {
                    Exception ex = new Exception("Failed writing doipGuitable " + buffnbt.GetName() + ". " + e.Message, e);
                    this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", ex.Message, e.StackTrace, LogLevel.ERROR));
                    failedParsings.Add(ex);

                }
            }

            // When the last table was written in full, the last text is the AppendLine of its
            // line, so exactly that break is removed. For example, "F;3;2;1;Door\r\n" becomes
            // "F;3;2;1;Door".
            if (!String.IsNullOrEmpty(sb.ToString()))
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the text for constant light controls. Per control it writes a header, a "c;f;"
        /// settings line, an "o;p;" line, function-set lines for the light source areas, an
        /// "M;clc;" line listing those areas, and finally the control's own function set.
        /// </summary>
        public String GetConstantLightControlAsString(List<KeyValuePair<Int32, TTCLCFunction>> constantLightControls, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
        {
            StringBuilder sb = new StringBuilder();
            this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", $@"Start writing constant light control", LogLevel.INFO));

            foreach (var constantLightControl in constantLightControls)
            {
                var buffnbt = constantLightControl.Value;

                try
                {
                    this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", $@"Start writing constant light control {buffnbt.Name}", LogLevel.INFO));

                    sb.Append("F");
                    sb.Append(";");

                    sb.Append(buffnbt.Fnc);
                    sb.Append(";");

                    sb.Append(buffnbt.Load);
                    sb.Append(";");

                    sb.Append(buffnbt.Centrale);
                    sb.Append(";");

                    sb.Append(buffnbt.Name);
                    sb.AppendLine();

                    // The second line starts with the fixed "c;f;". ApplicationMode,
                    // SensorLocation and PidMode are cast to Int32, so their numeric values are
                    // written, not enum names.
                    sb.Append("c");
                    sb.Append(";");

                    sb.Append("f");
                    sb.Append(";");

                    sb.Append((Int32)constantLightControl.Value.ApplicationMode);
                    sb.Append(";");

                    sb.Append((Int32)constantLightControl.Value.SensorLocation);
                    sb.Append(";");

                    sb.Append((Int32)constantLightControl.Value.PidMode);
                    sb.Append(";");

                    // TotalSeconds is a double and is formatted with ProsoftClass.floatFormatter.
                    // So 90 s is written as "90" and 1.5 s as "1.5" under any culture, as the lux
                    // values below are.
                    sb.Append(constantLightControl.Value.GeneralDelayTime.TotalSeconds.ToString(ProsoftClass.floatFormatter));
                    sb.Append(";");

                    // The flags and times that follow keep a fixed order, and the reading side
                    // depends on these positions. Inserting a field shifts every later one.
                    sb.Append(constantLightControl.Value.IsWalkThroughEnabled);
                    sb.Append(";");

                    sb.Append(constantLightControl.Value.WalkThroughDetectionTime.TotalSeconds.ToString(ProsoftClass.floatFormatter));
                    sb.Append(";");

                    sb.Append(constantLightControl.Value.WalkTroughDelayTime.TotalSeconds.ToString(ProsoftClass.floatFormatter));
                    sb.Append(";");

                    sb.Append(constantLightControl.Value.IsSafetyModeEnabled);
                    sb.Append(";");

                    sb.Append(constantLightControl.Value.SafetyTargetInLux.ToString(ProsoftClass.floatFormatter));
                    sb.Append(";");

                    sb.Append(constantLightControl.Value.IsSafetyOffModeEnabled);
                    sb.Append(";");

                    sb.Append(constantLightControl.Value.SafetyOffDelayTime.TotalSeconds.ToString(ProsoftClass.floatFormatter));
                    sb.Append(";");

                    sb.Append(constantLightControl.Value.IsCLCAlwaysOnEnabled);
                    sb.Append(";");

                    sb.Append(constantLightControl.Value.IsCLCOffAfterDelayEnabled);
                    sb.Append(";");

                    // The sensor value is read through GetFloatValue() before it is formatted.
                    sb.Append(constantLightControl.Value.LightSensor.GetFloatValue().ToString(ProsoftClass.floatFormatter));
                    sb.Append(";");

                    // The last field is the constant 120 for every control. Nothing on
                    // constantLightControl.Value feeds it.
                    sb.Append(120); //MinBrightnessAndLightSource

                    sb.AppendLine();

                    sb.Append("o");
                    sb.Append(";");

                    sb.Append("p");
                    sb.Append(";");

                    sb.Append(constantLightControl.Value.Icon);
                    sb.Append(";");

                    sb.Append(constantLightControl.Value.Room);
                    sb.AppendLine();

                    // In step-controlled mode only area 1 is written, even when its mFnc is 0. In
                    // any other mode each of the three areas is written only when its mFnc is not
                    // 0.
                    if (constantLightControl.Value.ApplicationMode == CLCApplicationMode.StepControlled)
                    {
                        // NbtType "b" and Act Status are set on the object Clone() returns, not on
                        // LightSourceArea1 directly.
                        var buffFncSet = constantLightControl.Value.LightSourceArea1.Clone();
                        buffFncSet.NbtType = "b";
                        buffFncSet.Act = Actions.Status;

                        // This overload takes InputSource.Display in place of getTragetFunction.
                        // All three area writes below use it too.
                        this.writeFunctionSet.WriteFunctionSet(buffFncSet, sb, InputSource.Display);  // centrol unit is allways local in stepcontroll mode
                    }
                    else
                    {
                        // Outside step-controlled mode a zero mFnc marks an unused area. Such an
                        // area gets neither function-set lines nor a group on the M line.
                        if (constantLightControl.Value.LightSourceArea1.mFnc != 0)
                        {
                            var buffFncSet = constantLightControl.Value.LightSourceArea1.Clone();
                            buffFncSet.NbtType = "b";
                            buffFncSet.Act = Actions.Status;

                            this.writeFunctionSet.WriteFunctionSet(buffFncSet, sb, InputSource.Display);
                        }

                        if (constantLightControl.Value.LightSourceArea2.mFnc != 0)
                        {
                            var buffFncSet = constantLightControl.Value.LightSourceArea2.Clone();
                            buffFncSet.NbtType = "b";
                            buffFncSet.Act = Actions.Status;

                            this.writeFunctionSet.WriteFunctionSet(buffFncSet, sb, InputSource.Display);
                        }

                        if (constantLightControl.Value.LightSourceArea3.mFnc != 0)
                        {
                            var buffFncSet = constantLightControl.Value.LightSourceArea3.Clone();
                            buffFncSet.NbtType = "b";
                            buffFncSet.Act = Actions.Status;

                            this.writeFunctionSet.WriteFunctionSet(buffFncSet, sb, InputSource.Display);
                        }
                    }

                    // The M line is "M;clc;" and the mode number. Then each area written above
                    // adds five fields, mFnc;Centrale;Load;Data[0];Data[1], each group led by its
                    // own ";".
                    sb.Append("M");
                    sb.Append(";");

                    sb.Append("clc");
                    sb.Append(";");

                    sb.Append((Int32)constantLightControl.Value.ApplicationMode);

                    if (constantLightControl.Value.ApplicationMode == CLCApplicationMode.StepControlled)
                    {
                        sb.Append(";");

                        sb.Append(constantLightControl.Value.LightSourceArea1.mFnc);
                        sb.Append(";");

                        sb.Append(constantLightControl.Value.LightSourceArea1.Centrale);
                        sb.Append(";");

                        sb.Append(constantLightControl.Value.LightSourceArea1.Load);
                        sb.Append(";");

                        // Data needs at least two entries. With fewer, the indexing throws and the
                        // catch records the control as failed.
                        sb.Append(constantLightControl.Value.LightSourceArea1.Data[0]);
                        sb.Append(";");

                        sb.Append(constantLightControl.Value.LightSourceArea1.Data[1]);
                    }
                    else
                    {
                        // Say areas 1 and 3 are in use and area 2 has mFnc 0. Area 3's group then
                        // follows area 1's directly, so a group's position does not give its area
                        // number.
                        if (constantLightControl.Value.LightSourceArea1.mFnc != 0)
                        {
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea1.mFnc);
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea1.Centrale);
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea1.Load);
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea1.Data[0]);
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea1.Data[1]);
                        }

                        if (constantLightControl.Value.LightSourceArea2.mFnc != 0)
                        {
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea2.mFnc);
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea2.Centrale);
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea2.Load);
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea2.Data[0]);
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea2.Data[1]);
                        }

                        if (constantLightControl.Value.LightSourceArea3.mFnc != 0)
                        {
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea3.mFnc);
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea3.Centrale);
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea3.Load);
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea3.Data[0]);
                            sb.Append(";");

                            sb.Append(constantLightControl.Value.LightSourceArea3.Data[1]);
                        }
                    }

                    // Ends the M line before the control's own function set is appended.
                    sb.AppendLine();

                    // Only the item and the builder are passed: no target delegate and no input
                    // source.
                    this.writeFunctionSet.WriteFunctionSet(constantLightControl.Value, sb);
                }
                catch (Exception e)
                {
                    Exception ex = new Exception("Failed writing constant light control " + buffnbt.Name + ". " + e.Message, e);
                    this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", ex.Message, e.StackTrace, LogLevel.ERROR));
                    failedParsings.Add(ex);

                }
            }

            // As in GetFanExhaustAsString, the last NewLine-length characters are cut. They are
            // the last characters WriteFunctionSet appended for the final control.
            if (!String.IsNullOrEmpty(sb.ToString()))
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes one header line per clock table, with ClockTableTypes as its integer value and
        /// AutoStart last. No "o" line and no function set follow. For example, Fnc 5, Load 2,
        /// Centrale 1, Name "Hall" and type value 3 give "F;5;2;1;Hall;3;" followed by AutoStart.
        /// </summary>
        public String GetClockTableAsAsString(List<KeyValuePair<Int32, TTClockTable>> clockTable, List<Exception> failedParsings)
        {
            StringBuilder sb = new StringBuilder();
            this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", $@"Start writing continues clock table", LogLevel.INFO));

            foreach (var thisClockTable in clockTable)
            {
                var buffnbt = thisClockTable.Value;

                try
                {
                    this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", $@"Start writing clock table {buffnbt.Name}", LogLevel.INFO));

                    sb.Append("F");
                    sb.Append(";");

                    sb.Append(buffnbt.Fnc);
                    sb.Append(";");

                    sb.Append(buffnbt.Load);
                    sb.Append(";");

                    sb.Append(buffnbt.Centrale);
                    sb.Append(";");

                    sb.Append(buffnbt.Name);
                    sb.Append(";");

                    // The cast writes the numeric value of ClockTableTypes, not its name.
                    sb.Append((int)thisClockTable.Value.ClockTableTypes);
                    sb.Append(";");

                    sb.Append(thisClockTable.Value.AutoStart);
                    sb.AppendLine();
                }
                catch (Exception e)
                {

                    Exception ex = new Exception("Failed writing clock table " + buffnbt.Name + ". " + e.Message, e);
                    this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", ex.Message, e.StackTrace, LogLevel.ERROR));
                    failedParsings.Add(ex);

                }
            }

            // When the last table was written in full, the trailing break from its AppendLine is
            // removed. "F;5;2;1;Hall;3;1\r\n" becomes "F;5;2;1;Hall;3;1".
            if (!String.IsNullOrEmpty(sb.ToString()))
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the text for general moods: a header that ends at the name, an "o;p;" line, then
        /// the mood's function-set lines.
        /// </summary>
        public String GetGeneralMoodAsString(List<KeyValuePair<Int32, TTGeneralMood>> generalMoods, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
        {
            StringBuilder sb = new StringBuilder();
            this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", $@"Start writing general moods", LogLevel.INFO));

            foreach (var generalMod in generalMoods)
            {
                var buffnbt = generalMod.Value;

                try
                {
                    this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", $@"Start writing general mood {buffnbt.Name}", LogLevel.INFO));

                    sb.Append("F");
                    sb.Append(";");

                    sb.Append(buffnbt.Fnc);
                    sb.Append(";");

                    sb.Append(buffnbt.Load);
                    sb.Append(";");

                    sb.Append(buffnbt.Centrale);
                    sb.Append(";");

                    // AppendLine(Name) writes the name and ends the header there, so general moods
                    // have no field after Name: F;Fnc;Load;Centrale;Name.
                    sb.AppendLine(buffnbt.Name);

                    sb.Append("o");
                    sb.Append(";");

                    sb.Append("p");
                    sb.Append(";");

                    sb.Append(generalMod.Value.Icon);
                    sb.Append(";");

                    sb.Append(generalMod.Value.Room);
                    sb.AppendLine();

                    // Same three-argument call as the fan exhaust writer.
                    this.writeFunctionSet.WriteFunctionSet(generalMod.Value, sb, getTragetFunction);
                }
                catch (Exception e)
                {
                    Exception ex = new Exception("Failed writing general mood " + buffnbt.Name + ". " + e.Message, e);
                    this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", ex.Message, e.StackTrace, LogLevel.ERROR));
                    failedParsings.Add(ex);

                }
            }

            // Cuts the last NewLine-length characters of whatever WriteFunctionSet wrote for the
            // final mood.
            if (!String.IsNullOrEmpty(sb.ToString()))
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the text for process functions: a header with two settings read through
        /// GetSetting, followed by each item's function-set lines. Errors are collected as in the
        /// other writers.
        /// </summary>
        public String GetProcessFunction(List<KeyValuePair<Int32, TTProcesFnc>> processFunc, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
        {
            StringBuilder sb = new StringBuilder();
            this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", $@"Start writing process function", LogLevel.INFO));

            foreach (var proc in processFunc)
            {
                var buffnbt = proc.Value;

                try
                {
                    this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", $@"Start writing process function {buffnbt.Name}", LogLevel.INFO));

                    sb.Append("F");
                    sb.Append(";");

                    sb.Append(buffnbt.Fnc);
                    sb.Append(";");

                    sb.Append(buffnbt.Load);
                    sb.Append(";");

                    sb.Append(buffnbt.Centrale);
                    sb.Append(";");

                    sb.Append(buffnbt.Name);
                    sb.Append(";");

                    // Settings at index 0 and 1, in that order, become the two fields after Name.
                    sb.Append(buffnbt.GetSetting(0));
                    sb.Append(";");

                    sb.Append(buffnbt.GetSetting(1));
                    sb.AppendLine();

                    // Same three-argument call as the fan exhaust and general mood writers.
                    this.writeFunctionSet.WriteFunctionSet(proc.Value, sb, getTragetFunction);
                }
                catch (Exception e)
                {
                    Exception ex = new Exception("Failed writing processfnc " + buffnbt.Name + ". " + e.Message, e);
                    this.innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", ex.Message, e.StackTrace, LogLevel.ERROR));
                    failedParsings.Add(ex);

                }
            }

            // Same unconditional trim as the other writers: a non-empty result loses its final
            // NewLine-length characters.
            if (!String.IsNullOrEmpty(sb.ToString()))
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return sb.ToString();
        }
    }
}
