/*
 * Turns regime groups, regimes, clock lines, alarms, messages, emails, transparent functions,
 * local moods and shared outputs into semicolon-separated text lines, one block per entity. Each
 * method builds its own StringBuilder and walks its input list in order. For each entity it writes
 * an "F" header line, then type-specific "c" or "o" lines, and for most types hands the builder to
 * the shared IniWriterFunctionSet to append more lines. Progress and failures go to LogStream, and
 * list-based methods also add a wrapping exception to the caller's failedParsings list and carry
 * on with the next entity. Non-empty output has its final line break trimmed before it is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public sealed partial class IniWriterDevices : ILogProvider, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never reassigned.
        /// </summary>
        private readonly ITdsInterfaceService interfaceService;
        /// <summary>
        /// Backing subject for LogStream. OnNext pushes each entry synchronously to the current
        /// subscribers, so a slow subscriber slows the writing loop.
        /// </summary>
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        /// <summary>
        /// Exposed as IObservable so consumers can subscribe but cannot publish entries themselves.
        /// </summary>
        public IObservable<LogEntry> LogStream => innerLogStream;
        /// <summary>
        /// A single instance shared by every writer method here. It receives the same StringBuilder
        /// the method is filling, so its lines land directly after the lines written before the
        /// call.
        /// </summary>
        private readonly IniWriterFunctionSet writeFunctionSet = new IniWriterFunctionSet();

        /// <summary>
        /// Readonly fixes only the reference. Callers can still add, replace or remove entries in
        /// the dictionary.
        /// </summary>
        public readonly Dictionary<int, TTFanCoil> HashcodeMapOfFancoils = new Dictionary<int, TTFanCoil>();

        /// <summary>
        /// Public constants are copied into assemblies that reference them at compile time, so
        /// changing the value requires rebuilding those callers.
        /// </summary>
        public const string heatingOutput = "h";
        public const string coolingOutput = "c";


        public IniWriterDevices(ITdsInterfaceService interfaceService)
        {
            this.interfaceService = interfaceService;
        }

        /// <summary>
        /// Serializes each regime group as an F header, a "c;lr" line listing its actions' source
        /// addresses, and a "c;s" line holding the default regime, followed by the function-set
        /// lines. The dictionary keys are ignored, and output follows list order.
        /// </summary>
        public string GetRegimeGroupsAsString(List<KeyValuePair<int, TTRegimeGroup>> regimeGroups, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
        {
            var returnString = new StringBuilder();
            // A single start entry is published before the loop, so it appears even when the list
            // is empty.
            innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", "Start writing regime gropus", LogLevel.Information));
            foreach (var regimeGroup in regimeGroups)
            {
                // Records where this group's text begins, so a failure can cut the builder back to
                // this point.
                var startLength = returnString.Length;
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", $"Start writing regime group {regimeGroup.Value.Name}", LogLevel.Information));

                    // Header fields in order: F;Fnc;Load;Centrale;Name.
                    returnString.Append("F");
                    returnString.Append(";");
                    returnString.Append(regimeGroup.Value.Fnc);
                    returnString.Append(";");
                    returnString.Append(regimeGroup.Value.Load);
                    returnString.Append(";");
                    returnString.Append(regimeGroup.Value.Centrale);
                    returnString.Append(";");
                    returnString.Append(regimeGroup.Value.Name);
                    returnString.AppendLine();

                    #region Write Regimes

                    // With no actions, this line is just "c;lr". Each action adds
                    // ";mFnc;CentralUnit;mNr", so two actions give c;lr;f1;cu1;n1;f2;cu2;n2.
                    returnString.Append("c");
                    returnString.Append(";");
                    returnString.Append("lr");
                    //Write regimes.
                    foreach (var regime in regimeGroup.Value.Actions.Select(x => x.GetSourceAdres()))
                    {
                        returnString.Append(";");
                        returnString.Append(regime.mFnc);
                        returnString.Append(";");
                        returnString.Append(regime.CentralUnit);
                        returnString.Append(";");
                        returnString.Append(regime.mNr);
                    }
                    returnString.AppendLine();
                    #endregion

                    #region Write Default Regime

                    // Uses the same mFnc;CentralUnit;mNr order as the lr line. If DeaultRegime is
                    // null, the member access throws and the group is rolled back by the catch
                    // block.
                    returnString.Append("c");
                    returnString.Append(";");
                    returnString.Append("s");
                    returnString.Append(";");
                    returnString.Append(regimeGroup.Value.DeaultRegime.mFnc);
                    returnString.Append(";");
                    returnString.Append(regimeGroup.Value.DeaultRegime.CentralUnit);
                    returnString.Append(";");
                    returnString.Append(regimeGroup.Value.DeaultRegime.mNr);
                    returnString.AppendLine();
                    #endregion

                    // Appends the group's function-set lines to the same builder. Any exception
                    // raised inside also triggers the rollback below.
                    writeFunctionSet.WriteFunctionSet(regimeGroup.Value, returnString, getTragetFunction);

                }
                catch (Exception ex)
                {
                    // Drops everything this group wrote. For example, if the builder held 120
                    // characters before this group and failed after 40 more, Length goes back to
                    // 120, so no half-written group remains.
                    returnString.Length = startLength;
                    // The wrapper's message names the group and repeats the original message, and
                    // the original exception is kept as InnerException.
                    var failedParsing = new Exception($"Failed writing regimegroup {regimeGroup.Value.Name}. {ex.Message}", ex);
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", failedParsing.Message, ex.StackTrace, LogLevel.Error));
                    // Failures are collected in the caller's list instead of being thrown, so one
                    // bad group does not stop the others from being written.
                    failedParsings.Add(failedParsing);
                }
            }
            // On an empty builder this check skips the Remove, which would otherwise get a
            // negative start index and throw.
            if (!string.IsNullOrEmpty(returnString.ToString()))
            {
                // Removes the last Environment.NewLine.Length characters: two ("\r\n") on Windows,
                // one ("\n") elsewhere.
                returnString.Remove(returnString.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return returnString.ToString();
        }



        /// <summary>
        /// Serializes each regime as an F header that also carries its type, then an "o;p" toggle
        /// line, then the function-set lines.
        /// </summary>
        public string GetRegimesAsString(List<KeyValuePair<int, TTRegime>> regimes, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
        {
            var returnString = new StringBuilder();


            innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", "Start writing regimes", LogLevel.Information));
            foreach (var regime in regimes)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", $"Start writing regime {regime.Value.Name}", LogLevel.Information));

                    returnString.Append("F");
                    returnString.Append(";");
                    returnString.Append(regime.Value.Fnc);
                    returnString.Append(";");
                    returnString.Append(regime.Value.Load);
                    returnString.Append(";");
                    returnString.Append(regime.Value.Centrale);
                    returnString.Append(";");
                    returnString.Append(regime.Value.Name);
                    returnString.Append(";");
                    // The enum is cast to int so its numeric value is written, not its name.
                    returnString.Append((int)regime.Value.RegimeType);
                    returnString.AppendLine();

                    #region Write Toggle Choice
                    // Toggle line format: o;p;<Toggle>.
                    returnString.Append("o");
                    returnString.Append(";");
                    returnString.Append("p");
                    returnString.Append(";");
                    returnString.Append(regime.Value.Toggle);
                    returnString.AppendLine();
                    #endregion

                    // Passes the target lookup through so the function set can resolve TTFncSet
                    // entries to devices.
                    writeFunctionSet.WriteFunctionSet(regime.Value, returnString, getTragetFunction);
                }
                catch (Exception ex)
                {
                    // Here the builder is not reset, so text appended for this regime before the
                    // exception stays in the output.
                    var failedParsing = new Exception($"Failed writing regime {regime.Value.Name}. {ex.Message}", ex);
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", failedParsing.Message, ex.StackTrace, LogLevel.Error));
                    failedParsings.Add(failedParsing);
                }
            }
            // Trims the final line break when any text was produced. With an empty list, the
            // result is an empty string.
            if (!string.IsNullOrEmpty(returnString.ToString()))
            {
                returnString.Remove(returnString.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return returnString.ToString();
        }

        /// <summary>
        /// Writes a single clock line, not a list. The F header here uses the clock line's own
        /// address (mFnc;mNr) rather than separate Fnc and Load properties, and then appends the
        /// clock table address as mFnc;CentralUnit;mNr.
        /// </summary>
        public string GetClockLineAsString(TTClockLine clockLine, TTAdres clockTableAddress)
        {
            // The final line break is not trimmed in this method, so the returned text ends with
            // whatever WriteFunctionSet wrote last.
            var returnString = new StringBuilder();
            try
            {
                innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", $"Start writing clockline {clockLine.Name}", LogLevel.Information));


                returnString.Append("F");
                returnString.Append(";");
                returnString.Append(clockLine.Address.mFnc);
                returnString.Append(";");
                returnString.Append(clockLine.Address.mNr);
                returnString.Append(";");
                returnString.Append(clockLine.Centrale);
                returnString.Append(";");
                returnString.Append(clockLine.Name);
                returnString.Append(";");
                returnString.Append(clockLine.AllowUserChanges);
                returnString.Append(";");
                returnString.Append(clockTableAddress.mFnc);
                returnString.Append(";");
                returnString.Append(clockTableAddress.CentralUnit);
                returnString.Append(";");
                returnString.Append(clockTableAddress.mNr);
                returnString.AppendLine();

                #region Write Toggle Choice
                returnString.Append("o");
                returnString.Append(";");
                returnString.Append("p");
                returnString.Append(";");
                // ClockList is cast to int, so the numeric value is written.
                returnString.Append((int)clockLine.ClockList);
                returnString.AppendLine();
                #endregion

                #region Write Clock Choice
                returnString.Append("c");
                returnString.Append(";");
                returnString.Append("c");
                returnString.Append(";");
                // Clock line format: c;c;<type as int>;<date>;<type-specific tail>.
                returnString.Append((int)clockLine.ClockLineType);
                returnString.Append(";");
                // The fixed month/day/year pattern with 24-hour time and InvariantCulture keeps
                // the text the same regardless of the machine's regional settings.
                returnString.Append(clockLine.Date.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                returnString.Append(";");

                // Both temperature clock lines end with the days from GetDays. Any other type writes
                // RepInterval and then one more field whose meaning depends on that interval.
                if (clockLine.ClockLineType == ClockLineType.CURRENT_TEMPERATURE_CLOCK)
                {
                    // For this type, no RepInterval or RepCount field is written, so the line has
                    // one field fewer than the default branch.
                    returnString.Append(clockLine.GetDays());
                }
                else if (clockLine.ClockLineType == ClockLineType.SET_TEMPERATURE_CLOCK)
                {
                    returnString.Append(clockLine.GetDays());
                }
                else
                {
                    // Example: with RepInterval 3 the tail is "3;<days>", and with RepInterval 1
                    // it is "1;<RepCount>".
                    returnString.Append(clockLine.RepInterval);
                    returnString.Append(";");
                    if (clockLine.RepInterval == 3)
                    {
                        returnString.Append(clockLine.GetDays());
                    }
                    else
                    {
                        returnString.Append(clockLine.RepCount);
                    }
                }
                returnString.AppendLine();
                #endregion


                // Uses the overload without a target lookup.
                writeFunctionSet.WriteFunctionSet(clockLine, returnString);
            }
            catch (Exception ex)
            {
                // Failures here are only logged. There is no failedParsings list, and the partly
                // built text is still returned.
                innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", $"Failed to clock line {clockLine.Name}. " + ex.Message, ex.StackTrace, LogLevel.Error));
            }

            return returnString.ToString();
        }

        /// <summary>
        /// Serializes alarms as an F header, optional l1 and l2 text lines, and an "o;li" line of
        /// visible interface addresses. No function-set lines are written for alarms.
        /// </summary>
        public string GetAlarmAsString(List<KeyValuePair<int, TTAlarm>> messages, List<Exception> failedParsings)
        {
            var returnString = new StringBuilder();


            innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", "Start writing messages", LogLevel.Information));
            foreach (var message in messages)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", $"Start writing message {message.Value.Name}", LogLevel.Information));

                    returnString.Append("F");
                    returnString.Append(";");
                    // The literal 59 is written in the function field, where most other writers
                    // here use the entity's Fnc.
                    returnString.Append(59);
                    returnString.Append(";");
                    returnString.Append(message.Value.Load);
                    returnString.Append(";");
                    returnString.Append(message.Value.Centrale);
                    returnString.Append(";");
                    returnString.Append(message.Value.Name);
                    returnString.Append(";");
                    // Header format for alarms: F;59;Load;Centrale;Name;Beeps.
                    returnString.Append(message.Value.Beeps);
                    returnString.AppendLine();

                    #region Write Message Line 1
                    // Both null and empty lines are skipped entirely, so a reader may find zero,
                    // one or two c lines after the header.
                    if (!string.IsNullOrEmpty(message.Value.Line1))
                    {

                        returnString.Append("c");
                        returnString.Append(";");
                        returnString.Append("l1");
                        returnString.Append(";");
                        // AppendLine writes the text and ends the line in one call.
                        returnString.AppendLine(message.Value.Line1);
                    }
                    #endregion

                    #region Write Message Line 2
                    if (!string.IsNullOrEmpty(message.Value.Line2))
                    {

                        returnString.Append("c");
                        returnString.Append(";");
                        returnString.Append("l2");
                        returnString.Append(";");
                        returnString.AppendLine(message.Value.Line2);
                    }
                    #endregion

                    #region Write Lcd Infos
                    returnString.Append("o");
                    returnString.Append(";");
                    returnString.Append("li");
                    // Only interfaces whose mVisible is true are listed. With none visible, the
                    // line is just "o;li".
                    foreach (var lcdInfo in message.Value.mInterfaces)
                    {
                        if (lcdInfo.Value.mVisible)
                        {
                            // Builds an address from the interface's key so its parts can be
                            // written separately.
                            var addr = new TTAdres(lcdInfo.Value.mKey);
                            returnString.Append(";");
                            // The order here is CentralUnit;mFnc;mNr, which differs from the
                            // mFnc;CentralUnit;mNr order used in the regime group lines.
                            returnString.Append(addr.CentralUnit);
                            returnString.Append(";");
                            returnString.Append(addr.mFnc);
                            returnString.Append(";");
                            returnString.Append(addr.mNr);
                        }
                    }
                    returnString.AppendLine();

                    #endregion


                }
                catch (Exception ex)
                {
                    // Nothing is rolled back, so header or text lines already appended for this
                    // alarm remain in the builder.
                    var failedParsing = new Exception($"Failed writing alarm {message.Value.Name}. {ex.Message}", ex);
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", failedParsing.Message, ex.StackTrace, LogLevel.Error));
                    failedParsings.Add(failedParsing);
                }
            }
            if (!string.IsNullOrEmpty(returnString.ToString()))
            {
                returnString.Remove(returnString.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return returnString.ToString();
        }


        /// <summary>
        /// Serializes messages the same way as alarms up to the text lines, but with the message's
        /// own Fnc in the header. The "o;li" line is replaced by the function-set lines.
        /// </summary>
        public string GetMessagesAsString(List<KeyValuePair<int, TTMessage>> messages, List<Exception> failedParsings)
        {
            var returnString = new StringBuilder();


            // The start text is the same as in the alarm and email writers, so the log alone does
            // not show which of the three produced it.
            innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", "Start writing messages", LogLevel.Information));
            foreach (var message in messages)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", $"Start writing message {message.Value.Name}", LogLevel.Information));

                    #region Write Device
                    returnString.Append("F");
                    returnString.Append(";");
                    returnString.Append(message.Value.Fnc);
                    returnString.Append(";");
                    returnString.Append(message.Value.Load);
                    returnString.Append(";");
                    returnString.Append(message.Value.Centrale);
                    returnString.Append(";");
                    returnString.Append(message.Value.Name);
                    returnString.Append(";");
                    returnString.Append(message.Value.Beeps);
                    returnString.AppendLine();

                    #endregion

                    #region Write Message Line 1
                    // Skipped when null or empty, exactly as in the alarm writer.
                    if (!string.IsNullOrEmpty(message.Value.Line1))
                    {

                        returnString.Append("c");
                        returnString.Append(";");
                        returnString.Append("l1");
                        returnString.Append(";");
                        returnString.AppendLine(message.Value.Line1);
                    }
                    #endregion

                    #region Write Message Line 2
                    if (!string.IsNullOrEmpty(message.Value.Line2))
                    {

                        returnString.Append("c");
                        returnString.Append(";");
                        returnString.Append("l2");
                        returnString.Append(";");
                        returnString.AppendLine(message.Value.Line2);
                    }
                    #endregion


                    // Uses the overload without a target lookup, like the clock line and email
                    // writers.
                    writeFunctionSet.WriteFunctionSet(message.Value, returnString);
                }
                catch (Exception ex)
                {
                    var failedParsing = new Exception($"Failed writing message {message.Value.Name}. {ex.Message}", ex);
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", failedParsing.Message, ex.StackTrace, LogLevel.Error));
                    failedParsings.Add(failedParsing);
                }
            }
            // Same trailing line-break trim as the other list writers.
            if (!string.IsNullOrEmpty(returnString.ToString()))
            {
                returnString.Remove(returnString.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return returnString.ToString();
        }

        /// <summary>
        /// Serializes emails as an F header with a literal function number, a "c;t" recipient line,
        /// a "c;e" subject and body line, and the function-set lines.
        /// </summary>
        public string GetEmailAsString(List<KeyValuePair<int, TTEmail>> messages, List<Exception> failedParsings)
        {
            var returnString = new StringBuilder();


            innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", "Start writing messages", LogLevel.Information));
            foreach (var message in messages)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", $"Start writing message {message.Value.Name}", LogLevel.Information));

                    returnString.Append("F");
                    returnString.Append(";");
                    // The literal 62 is written in the function field, and no Fnc property is
                    // read.
                    returnString.Append(62);
                    returnString.Append(";");
                    returnString.Append(message.Value.Load);
                    returnString.Append(";");
                    returnString.Append(message.Value.Centrale);
                    returnString.Append(";");
                    returnString.Append(message.Value.Name);
                    returnString.AppendLine();

                    #region Write Mailadresses
                    // With no addresses, this line is just "c;t". Each address adds one
                    // ";"-prefixed field.
                    returnString.Append("c");
                    returnString.Append(";");
                    returnString.Append("t");
                    foreach (var mailAdress in message.Value.EMailAdressen)
                    {
                        returnString.Append(";");
                        returnString.Append(mailAdress);
                    }
                    returnString.AppendLine();
                    #endregion

                    #region Write Subject

                    // Subject and body format: c;e;<Subject>;<Body>. The body goes in the last
                    // field of the line.
                    returnString.Append("c");
                    returnString.Append(";");
                    returnString.Append("e");
                    returnString.Append(";");
                    returnString.Append(message.Value.Subject);
                    returnString.Append(";");
                    returnString.AppendLine(message.Value.Body);

                    #endregion

                    writeFunctionSet.WriteFunctionSet(message.Value, returnString);
                }
                catch (Exception ex)
                {
                    // The wrapper message says "email" even though the log entries above say
                    // "message".
                    var failedParsing = new Exception($"Failed writing email {message.Value.Name}. {ex.Message}", ex);
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", failedParsing.Message, ex.StackTrace, LogLevel.Error));
                    failedParsings.Add(failedParsing);
                }
            }
            if (!string.IsNullOrEmpty(returnString.ToString()))
            {
                returnString.Remove(returnString.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return returnString.ToString();
        }

        /// <summary>
        /// Serializes each transparent function as a bare F header followed by the function-set
        /// lines. There are no type-specific c or o lines.
        /// </summary>
        public string GetTransparentFunctionAsString(List<KeyValuePair<int, TTTransFnc>> transparentFunctions, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
        {
            var returnString = new StringBuilder();

            innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", "Start writing transparent functions", LogLevel.Information));

            foreach (var transparentFunction in transparentFunctions)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", $"Start writing transparent function {transparentFunction.Value.Name}", LogLevel.Information));

                    returnString.Append("F");
                    returnString.Append(";");
                    returnString.Append(transparentFunction.Value.Fnc);
                    returnString.Append(";");
                    returnString.Append(transparentFunction.Value.Load);
                    returnString.Append(";");
                    returnString.Append(transparentFunction.Value.Centrale);
                    returnString.Append(";");
                    // AppendLine writes the name and ends the header line in one call.
                    returnString.AppendLine(transparentFunction.Value.Name);

                    // Passes the target lookup so the function set can resolve targets.
                    writeFunctionSet.WriteFunctionSet(transparentFunction.Value, returnString, getTragetFunction);
                }
                catch (Exception ex)
                {
                    var failedParsing = new Exception($"Failed writing transparent {transparentFunction.Value.Name}. {ex.Message}", ex);
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", failedParsing.Message, ex.StackTrace, LogLevel.Error));
                    failedParsings.Add(failedParsing);
                }
            }
            // Trims the final line break from non-empty output, as in the other list writers.
            if (!string.IsNullOrEmpty(returnString.ToString()))
            {
                returnString.Remove(returnString.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return returnString.ToString();
        }


        /// <summary>
        /// Serializes each local mood as an F header, an "o;p" line with icon, room, toggle and
        /// dimmable fields, and the function-set lines.
        /// </summary>
        public string GetLocalMoodAsAsString(List<KeyValuePair<int, TTLocalMood>> localmoods, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
        {
            var returnString = new StringBuilder();

            innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", "Start writing localMoods", LogLevel.Information));

            foreach (var localmood in localmoods)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", $"Start writing localMood {localmood.Value.Name}", LogLevel.Information));


                    returnString.Append("F");
                    returnString.Append(";");
                    returnString.Append(localmood.Value.Fnc);
                    returnString.Append(";");
                    returnString.Append(localmood.Value.Load);
                    returnString.Append(";");
                    returnString.Append(localmood.Value.Centrale);
                    returnString.Append(";");
                    returnString.AppendLine(localmood.Value.Name);




                    #region WriteToggle
                    // Toggle line format for local moods: o;p;Icon;Room;Toggle;Dimmable. This is
                    // four fields after p, where the regime writer has only one.
                    returnString.Append("o");
                    returnString.Append(";");
                    returnString.Append("p");
                    returnString.Append(";");
                    returnString.Append(localmood.Value.Icon);
                    returnString.Append(";");
                    returnString.Append(localmood.Value.Room);
                    returnString.Append(";");
                    returnString.Append(localmood.Value.Toggle);
                    returnString.Append(";");
                    returnString.Append(localmood.Value.Dimmable);
                    returnString.AppendLine();
                    #endregion

                    // This is the only call in this class that passes a fourth argument (false) to
                    // WriteFunctionSet.
                    writeFunctionSet.WriteFunctionSet(localmood.Value, returnString, getTragetFunction, false);
                }
                catch (Exception ex)
                {
                    var failedParsing = new Exception($"Failed writing local mood {localmood.Value.Name}. {ex.Message}", ex);
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", failedParsing.Message, ex.StackTrace, LogLevel.Error));
                    failedParsings.Add(failedParsing);
                }
            }

            // Same trim rule: empty output is returned unchanged.
            if (!string.IsNullOrEmpty(returnString.ToString()))
            {
                returnString.Remove(returnString.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return returnString.ToString();
        }


        /// <summary>
        /// Serializes each shared output as an F header followed by the function-set lines, and
        /// collects per-item failures in failedParsings.
        /// </summary>
        public string GetSharedOutputsAsString(List<KeyValuePair<int, TTSharedOutput>> sharedOutputs, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
        {
            var returnString = new StringBuilder();

            innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", "Start writing shared Outputs", LogLevel.Information));
            foreach (var sharedOutput in sharedOutputs)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", $"Start writing shared output {sharedOutput.Value.Name}", LogLevel.Information));

                    returnString.Append("F");
                    returnString.Append(";");
                    returnString.Append(sharedOutput.Value.Fnc);
                    returnString.Append(";");
                    returnString.Append(sharedOutput.Value.Load);
                    returnString.Append(";");
                    returnString.Append(sharedOutput.Value.Centrale);
                    returnString.Append(";");
                    returnString.Append(sharedOutput.Value.Name);
                    returnString.AppendLine();

                    // Uses the target-lookup overload, like the regime, transparent function and
                    // local mood writers.
                    writeFunctionSet.WriteFunctionSet(sharedOutput.Value, returnString, getTragetFunction);
                }
                catch (Exception ex)
                {
                    var failedParsing = new Exception($"Failed writing shared output {sharedOutput.Value.Name}. {ex.Message}", ex);
                    innerLogStream.OnNext(new LogEntry(Origin.Main, "Write Doip Config", "DevicesWriter", failedParsing.Message, ex.StackTrace, LogLevel.Error));
                    failedParsings.Add(failedParsing);
                }
            }
            // Removes the final line break only when something was written.
            if (!string.IsNullOrEmpty(returnString.ToString()))
            {
                returnString.Remove(returnString.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return returnString.ToString();
        }


    }
}
