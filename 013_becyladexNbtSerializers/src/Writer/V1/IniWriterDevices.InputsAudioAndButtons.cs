/*
 * Turns one input interface's buttons, digital inputs and audio devices into semicolon-separated
 * text lines appended to a shared StringBuilder. Each device becomes a block: a "+" header line,
 * zero or more "o"/"c" option lines, function-set lines from writeFunctionSet, and for outputs a
 * "-;O" line that ties the output to the interface's bus address (CentralUnit, Autobus,
 * AutobusAddress). Each device is written inside its own try/catch. A failure is logged to
 * innerLogStream at error level and the loop moves on to the next device, but any text already
 * appended for the failed device stays in the builder. WriteButtons assigns IndexOnInterface
 * before writing, and the feedback LED blocks here read that property as their own index.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using be.cyladex.NbtSerializers.Extensions;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public sealed partial class IniWriterDevices : ILogProvider, IDisposable
    {
        #region write methods

        /// <summary>
        /// Writes one block per digital input button on the interface, skipping null entries and
        /// pulse counters. A button's block holds a header line, an optional "o;c" line, an "o;p"
        /// line and its function set. When the button needs a feedback LED, a second output block
        /// follows it. getTragetFunction is not used directly here; it is passed on to
        /// GetOutputBinding to resolve the LED's binding.
        /// </summary>
        private void WriteDigitalInputs(InputInterface inputInterface, StringBuilder stringBuilder, bool blinkOnError, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            foreach (var button in inputInterface.GetButtons())
            {
                // The null check comes before IsDigitalInput, so empty slots are skipped.
                // WriteMotionInputs has the same check.
                if (button.Value != null && button.Value.IsDigitalInput())
                {
                    // Only a DigitalInputButton can be a pulse counter. The "as" cast gives null
                    // for other input types, and those are written normally. Pulse counters are
                    // left out of this output entirely.
                    var pulseCounter = button.Value as DigitalInputButton;
                    if (pulseCounter != null && pulseCounter.IsPulseCounter)
                    {
                        continue;
                    }

                    try
                    {
                        // The "start" entry is logged before any text is appended. If the step
                        // fails, the error entry is therefore preceded by a start entry for the
                        // same key.
                        this.innerLogStream.OnNext(new LogEntry(Origin.Def, "Write Doip Config", "DevicesWriter", "Start writing digital input " + button.Key + " on input interface " + inputInterface.Name));
                        // Header layout: "+;key;28;mNr;Centrale;Name;ButtonType;1 or
                        // 2;IncludeInResetVisible;". The function slot always holds the literal
                        // 28, not the button's own mFnc, and the line ends with a trailing
                        // separator.
                        stringBuilder.Append("+");
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Key);
                        stringBuilder.Append(";");
                        stringBuilder.Append(28);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Address.mNr);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Centrale.ToString());
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Name);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.GetButtonType().ToString());
                        stringBuilder.Append(";");
                        // A bistable input is written as 1 and any other input as 2. StringBuilder
                        // writes bool fields such as IncludeInResetVisible as "True" or "False".
                        stringBuilder.Append(button.Value.IsBistable ? 1 : 2);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.IncludeInResetVisible);
                        stringBuilder.Append(";");
                        stringBuilder.AppendLine();
                        // The "o;c;Invert;IsPulseCounter" line appears only for DigitalInputButton
                        // instances. Because pulse counters were skipped above, the last field
                        // here is always "False" when it is written.
                        var digitalInputButton = button.Value as DigitalInputButton;
                        if (digitalInputButton != null)
                        {
                            stringBuilder.Append("o");
                            stringBuilder.Append(";");
                            stringBuilder.Append("c");
                            stringBuilder.Append(";");
                            stringBuilder.Append(digitalInputButton.Invert);
                            stringBuilder.Append(";");
                            stringBuilder.Append(digitalInputButton.IsPulseCounter);
                            stringBuilder.AppendLine();
                        }
                        // The "o;p" line is written for every digital input: Invert, EnableRemote,
                        // EnableButton as its ToString text, then Comment as the last field. A
                        // Comment containing ';' would add extra fields to the line.
                        stringBuilder.Append("o");
                        stringBuilder.Append(";");
                        stringBuilder.Append("p");
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Invert);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.EnableRemote);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.EnableButton.ToString());
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Comment);
                        stringBuilder.AppendLine();

                        // The function set is written with the third argument set to true, as in
                        // WriteMotionInputs. WriteButtons omits that argument.
                        this.writeFunctionSet.WriteFunctionSet(button.Value, stringBuilder, true);

                        // The feedback LED block comes after the button's own lines, so a reader
                        // sees the input first and then its LED output.
                        if (button.Value.IsFeedbackLedRequired())
                        {
                            // Resolves the output that the feedback LED drives, using the caller's
                            // lookup function. An exception here is caught by the handler below,
                            // and the button lines written above are kept.
                            var fncSet = button.Value.GetFeedbackLedFunctionSet().GetOutputBinding(button.Value, getTragetFunction);
                            if (fncSet.mFnc == (byte)be.cyladex.nbtbase.constants.Functions.None)
                            {
                                // continue jumps to the next button. Because the LED block is the
                                // last part of the loop body, only the LED entry is dropped; the
                                // button's lines above remain.
                                continue;
                            }

                            // LED header: "+;IndexOnInterface;50;Load;Centrale;Feedback Led
                            // <Name>". This method never assigns IndexOnInterface, so the value is
                            // whatever the button already holds.
                            stringBuilder.Append("+");
                            stringBuilder.Append(";");
                            stringBuilder.Append(button.Value.IndexOnInterface);
                            stringBuilder.Append(";");
                            stringBuilder.Append("50");
                            stringBuilder.Append(";");
                            stringBuilder.Append(button.Value.Load);
                            stringBuilder.Append(";");
                            stringBuilder.Append(button.Value.Centrale.ToString());
                            stringBuilder.Append(";");
                            // AppendLine with text ends the header with the LED name, so no
                            // trailing separator follows the name.
                            stringBuilder.AppendLine("Feedback Led " + button.Value.Name);
                            // "c;e;blinkOnError" applies the caller's single flag to every
                            // feedback LED on the interface.
                            stringBuilder.Append("c");
                            stringBuilder.Append(";");
                            stringBuilder.Append("e");
                            stringBuilder.Append(";");
                            stringBuilder.Append(blinkOnError);
                            stringBuilder.AppendLine();
                            // Writes the lines for the resolved binding, using the fncSet checked
                            // above rather than the button itself.
                            writeFunctionSet.WriteFunctionSetForBindingOutput(fncSet, stringBuilder);

                            // Output link line:
                            // "-;O;50;CentralUnit;mNr;i;CentralUnit;Autobus;AutobusAddress". The
                            // first address comes from the button and the second from the
                            // interface bus address. The 50 matches the function slot in the LED
                            // header.
                            stringBuilder.Append("-");
                            stringBuilder.Append(";");
                            stringBuilder.Append("O");
                            stringBuilder.Append(";");
                            stringBuilder.Append("50");
                            stringBuilder.Append(";");
                            stringBuilder.Append(button.Value.Address.CentralUnit);
                            stringBuilder.Append(";");
                            stringBuilder.Append(button.Value.Address.mNr);
                            stringBuilder.Append(";");
                            stringBuilder.Append("i");
                            stringBuilder.Append(";");
                            stringBuilder.Append(inputInterface.BusAddress.CentralUnit);
                            stringBuilder.Append(";");
                            stringBuilder.Append(inputInterface.BusAddress.Autobus);
                            stringBuilder.Append(";");
                            stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);
                            stringBuilder.AppendLine();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the message and stack trace are logged. The exception is not
                        // rethrown, so the remaining buttons are still written.
                        this.innerLogStream.OnNext(new LogEntry(
                            Origin.Def, "Write Doip Config", "DevicesWriter", 
                            "Failed to writing button " + button.Key + " on input interface " + inputInterface.Name + ". " + ex.Message, 
                            ex.StackTrace, LogLevel.Error));
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same selection as WriteDigitalInputs: non-null, digital, not a pulse counter.
        /// It writes fixed values in place of the input's own bistable, invert and pulse flags, and
        /// it never writes feedback LED blocks.
        /// </summary>
        private void WriteMotionInputs(InputInterface inputInterface, StringBuilder stringBuilder)
        {
            foreach (var button in inputInterface.GetButtons())
            {
                // The null check comes before IsDigitalInput, so empty slots are skipped.
                if (button.Value != null && button.Value.IsDigitalInput())
                {
                    var pulseCounter = button.Value as DigitalInputButton;
                    if (pulseCounter != null && pulseCounter.IsPulseCounter)
                    {
                        continue;
                    }

                    try
                    {
                        this.innerLogStream.OnNext(new LogEntry(Origin.Def, "Write Doip Config", "DevicesWriter", "Start writing digital input " + button.Key + " on input interface " + inputInterface.Name));
                        stringBuilder.Append("+");
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Key);
                        stringBuilder.Append(";");
                        // The function slot is the literal 28 here as well, so a reader cannot
                        // tell the two input forms apart from the header alone.
                        stringBuilder.Append(28);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Address.mNr);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Centrale.ToString());
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Name);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.GetButtonType().ToString());
                        stringBuilder.Append(";");
                        // The bistable field is always 1, whatever IsBistable holds. Unlike the
                        // digital input header, this line ends after IncludeInResetVisible with no
                        // trailing separator.
                        stringBuilder.Append(1);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.IncludeInResetVisible);
                        stringBuilder.AppendLine();
                        // The "o;c" line is written as "o;c;False;False" for every
                        // DigitalInputButton, ignoring its Invert and IsPulseCounter values.
                        if (button.Value is DigitalInputButton)
                        {
                            stringBuilder.Append("o");
                            stringBuilder.Append(";");
                            stringBuilder.Append("c");
                            stringBuilder.Append(";");
                            stringBuilder.Append(false);
                            stringBuilder.Append(";");
                            stringBuilder.Append(false);
                            stringBuilder.AppendLine();
                        }
                        stringBuilder.Append("o");
                        stringBuilder.Append(";");
                        stringBuilder.Append("p");
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Invert);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.EnableRemote);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.EnableButton.ToString());
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Comment);
                        stringBuilder.AppendLine();
                        // Motion inputs end after their function set. There is no "-;O" link line
                        // and no LED block for them.
                        this.writeFunctionSet.WriteFunctionSet(button.Value, stringBuilder, true);
                    }
                    catch (Exception ex)
                    {
                        // Same error handling as the other writers: the entry is logged and the
                        // loop continues with whatever text was already appended.
                        this.innerLogStream.OnNext(new LogEntry(
                            Origin.Def, "Write Doip Config", "DevicesWriter",
                            "Failed to writing button " + button.Key + " on input interface " + inputInterface.Name + ". " + ex.Message,
                            ex.StackTrace, LogLevel.Error));
                    }
                }
            }
        }

        /// <summary>
        /// Writes one block per entry in mAudZones. Each block holds a header, a "c;s" source list,
        /// optional "o;sg" and "o;pr" lines, a "-;O" link line, and an "M;az" line unless the
        /// interface is an IIrCookieInterface. The same possibleGroup list is written into every
        /// zone on the interface.
        /// </summary>
        private void WriteAudioZones(InputInterface inputInterface, StringBuilder stringBuilder, List<TTAdres> possibleGroup)
        {
            foreach (var audioZone in inputInterface.mAudZones)
            {
                try
                {
                    var zone = audioZone.Value;
                    this.innerLogStream.OnNext(new LogEntry(Origin.Def, "Write Doip Config", "DevicesWriter", "Start writing audiozone " + audioZone.Key + " on input interface " + inputInterface.Name));
                    stringBuilder.Append("+");
                    stringBuilder.Append(";");
                    stringBuilder.Append(audioZone.Key);
                    stringBuilder.Append(";");
                    stringBuilder.Append(zone.Fnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(zone.Load);
                    stringBuilder.Append(";");
                    stringBuilder.Append(zone.Centrale);
                    stringBuilder.Append(";");
                    stringBuilder.Append(zone.Name);
                    stringBuilder.Append(";");
                    // The last header field depends only on the interface bus. Autobus 5 writes 0;
                    // any other value, for example 3, writes 255.
                    stringBuilder.Append(inputInterface.BusAddress.Autobus == 5 ? 0 : 255);
                    stringBuilder.AppendLine();
                    // "c;s" is followed by six fields per zone input. Two inputs give
                    // "c;s;0;c0;119;n0;v0;a0;1;c1;119;n1;v1;a1". An empty mInputs leaves the line
                    // as "c;s" alone.
                    stringBuilder.Append("c;s");
                    // The index counts zone inputs in enumeration order, starting at 0, and is
                    // local to this zone.
                    var index = 0;
                    foreach (var input in zone.mInputs)
                    {
                        stringBuilder.Append(";");
                        stringBuilder.Append(index++);
                        stringBuilder.Append(";");
                        stringBuilder.Append(input.CentralNr);
                        stringBuilder.Append(";");
                        // Every input entry carries the literal 119 between its central number and
                        // its own number.
                        stringBuilder.Append(119);
                        stringBuilder.Append(";");
                        stringBuilder.Append(input.Nr);
                        stringBuilder.Append(";");
                        stringBuilder.Append(input.Visible);
                        stringBuilder.Append(";");
                        stringBuilder.Append(input.Available);
                    }
                    stringBuilder.AppendLine();
                    // A null possibleGroup suppresses the "o;sg" line. An empty list still writes
                    // "o;sg" with no triplets after it.
                    if (possibleGroup != null)
                    {
                        stringBuilder.Append("o");
                        stringBuilder.Append(";");
                        stringBuilder.Append("sg");
                        foreach (var tTAdres in possibleGroup)
                        {
                            stringBuilder.Append(";");
                            stringBuilder.Append(tTAdres.CentralUnit);
                            stringBuilder.Append(";");
                            stringBuilder.Append(tTAdres.mFnc);
                            stringBuilder.Append(";");
                            stringBuilder.Append(tTAdres.mNr);
                        }
                        stringBuilder.AppendLine();
                    }

                    // Room numbers are written as "o;pr;r1;r2..." only when the zone has at least
                    // one room. Enumerating a null Room would throw and end up in the catch below.
                    if (zone.Room.Any())
                    {
                        stringBuilder.Append("o");
                        stringBuilder.Append(";");
                        stringBuilder.Append("pr");
                        foreach (var roomnr in zone.Room)
                        {
                            stringBuilder.Append(";");
                            stringBuilder.Append(roomnr);
                        }
                        stringBuilder.AppendLine();
                    }

                    // The link line order is mFnc, CentralUnit, mNr, followed by the interface bus
                    // address. The "M;az" line below uses a different order: mFnc, mNr,
                    // CentralUnit.
                    stringBuilder.Append("-");
                    stringBuilder.Append(";");
                    stringBuilder.Append("O");
                    stringBuilder.Append(";");
                    stringBuilder.Append(zone.Address.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(zone.Address.CentralUnit);
                    stringBuilder.Append(";");
                    stringBuilder.Append(zone.Address.mNr);
                    stringBuilder.Append(";");
                    stringBuilder.Append("i");
                    stringBuilder.Append(";");
                    stringBuilder.Append(inputInterface.BusAddress.CentralUnit);
                    stringBuilder.Append(";");
                    stringBuilder.Append(inputInterface.BusAddress.Autobus);
                    stringBuilder.Append(";");
                    stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);
                    stringBuilder.AppendLine();

                    // IR cookie interfaces get no "M;az" line. Every other interface type gets one
                    // per zone.
                    if (!(inputInterface is IIrCookieInterface))
                    {
                        stringBuilder.Append("M");
                        stringBuilder.Append(";");
                        stringBuilder.Append("az");
                        stringBuilder.Append(";");
                        stringBuilder.Append(zone.Address.mFnc);
                        stringBuilder.Append(";");
                        stringBuilder.Append(zone.Address.mNr);
                        stringBuilder.Append(";");
                        stringBuilder.Append(zone.Address.CentralUnit);
                        stringBuilder.AppendLine();
                    }
                }
                catch (Exception ex)
                {
                    this.innerLogStream.OnNext(new LogEntry(
                        Origin.Def, "Write Doip Config", "DevicesWriter",
                        "Failed to writing audio zone " + audioZone.Key + " on input interface " + inputInterface.Name + ". " + ex.Message,
                        ex.StackTrace, LogLevel.Error));
                }
            }
        }

        /// <summary>
        /// Writes one block per entry in mAudSources. Each block holds a long header, a "c;pr"
        /// preset line, a "-;O" link line, and an "M;as" line unless the interface is an
        /// IIrCookieInterface.
        /// </summary>
        private void WriteAudioSources(InputInterface inputInterface, StringBuilder stringBuilder)
        {
            foreach (var audioSource in inputInterface.mAudSources)
            {
                try
                {
                    this.innerLogStream.OnNext(new LogEntry(Origin.Def, "Write Doip Config", "DevicesWriter", "Start writing audiosource " + audioSource.Key + " on input interface " + inputInterface.Name));
                    var source = audioSource.Value;
                    stringBuilder.Append("+");
                    stringBuilder.Append(";");
                    stringBuilder.Append(audioSource.Key);
                    stringBuilder.Append(";");
                    stringBuilder.Append(source.Fnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(source.Load);
                    stringBuilder.Append(";");
                    stringBuilder.Append(source.Centrale);
                    stringBuilder.Append(";");
                    stringBuilder.Append(source.Name);
                    stringBuilder.Append(";");
                    stringBuilder.Append(source.UnderlayingDeviceId);
                    stringBuilder.Append(";");
                    stringBuilder.Append(source.HasFeedback);
                    stringBuilder.Append(";");
                    // Both enum properties are cast to int, so their numeric values are written
                    // rather than their names.
                    stringBuilder.Append((int)source.AudioSourceType);
                    stringBuilder.Append(";");
                    stringBuilder.Append((int)source.SupportNextPrevious);
                    stringBuilder.Append(";");
                    stringBuilder.Append(source.mControlled);
                    stringBuilder.Append(";");
                    stringBuilder.Append(source.mInternal);
                    stringBuilder.Append(";");
                    stringBuilder.Append(source.mNrOnDev);
                    stringBuilder.Append(";");
                    stringBuilder.Append(source.Brand);
                    stringBuilder.Append(";");
                    stringBuilder.Append(source.Type);
                    stringBuilder.Append(";");
                    // The preset count is Presets.Length, the full array size. The "c;pr" line
                    // below lists only presets that have a code, so the count can be larger than
                    // the number of entries written.
                    stringBuilder.Append(source.Presets.Length);

                    stringBuilder.AppendLine();
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("pr");
                    // Only presets passing HasPresetCodeFor(Position) are written, each as
                    // ";position;Name;shuffle". With no such preset, the line is just "c;pr".
                    foreach (var preset in source.Presets.Where(x => source.HasPresetCodeFor(x.Position)))
                    {
                        stringBuilder.Append(";");
                        // Positions are shifted down by one, and position 0 wraps to 9. For
                        // example, 1 is written as 0, 5 as 4, and 0 as 9. Shuffle is written as 1
                        // or 0.
                        if (preset.Position == 0)
						{
                            stringBuilder.Append(9);
						}
                        else
						{
                            stringBuilder.Append(preset.Position - 1);
                        }
                        stringBuilder.Append(";");
                        stringBuilder.Append(preset.Name);
                        stringBuilder.Append(";");
                        stringBuilder.Append(preset.Shuffle ? 1 : 0);
                    }
                    stringBuilder.AppendLine();

                    // The link line has the same field order as the audio zone link line: mFnc,
                    // CentralUnit, mNr, then the interface bus address.
                    stringBuilder.Append("-");
                    stringBuilder.Append(";");
                    stringBuilder.Append("O");
                    stringBuilder.Append(";");
                    stringBuilder.Append(source.Address.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(source.Address.CentralUnit);
                    stringBuilder.Append(";");
                    stringBuilder.Append(source.Address.mNr);
                    stringBuilder.Append(";");
                    stringBuilder.Append("i");
                    stringBuilder.Append(";");
                    stringBuilder.Append(inputInterface.BusAddress.CentralUnit);
                    stringBuilder.Append(";");
                    stringBuilder.Append(inputInterface.BusAddress.Autobus);
                    stringBuilder.Append(";");
                    stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);
                    stringBuilder.AppendLine();

                    // The "M;as" line mirrors the zones' "M;az" line, uses the same mFnc, mNr,
                    // CentralUnit order, and is likewise skipped for IR cookie interfaces.
                    if (!(inputInterface is IIrCookieInterface))
                    {
                        stringBuilder.Append("M");
                        stringBuilder.Append(";");
                        stringBuilder.Append("as");
                        stringBuilder.Append(";");
                        stringBuilder.Append(source.Address.mFnc);
                        stringBuilder.Append(";");
                        stringBuilder.Append(source.Address.mNr);
                        stringBuilder.Append(";");
                        stringBuilder.Append(source.Address.CentralUnit);
                        stringBuilder.AppendLine();
                    }
                }
                catch (Exception ex)
                {
                    // Logged and swallowed, so the remaining sources are still written.
                    this.innerLogStream.OnNext(new LogEntry(
                        Origin.Def, "Write Doip Config", "DevicesWriter",
                        "Failed to writing audio source " + audioSource.Key + " on input interface " + inputInterface.Name + ". " + ex.Message,
                        ex.StackTrace, LogLevel.Error));
                }
            }
        }

        /// <summary>
        /// Zones are written before sources, so all "az" blocks precede all "as" blocks for one
        /// interface. possibleGroup is used only by the zones.
        /// </summary>
        private void WriteAudio(InputInterface inputInterface, StringBuilder stringBuilder, List<TTAdres> possibleGroup)
        {
            this.WriteAudioZones(inputInterface, stringBuilder, possibleGroup);
            this.WriteAudioSources(inputInterface, stringBuilder);
        }

        /// <summary>
        /// Writes every non-null button that is neither a DummyButton nor a digital input. Each
        /// gets a header and an "o;p" line with its function set, plus a feedback LED block when
        /// required. It also stores each button's key in IndexOnInterface, which the LED header
        /// then writes.
        /// </summary>
        private void WriteButtons(InputInterface inputInterface, StringBuilder stringBuilder, bool blinkOnError, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // Iterates over a list copy of the key/value pairs taken before the loop body runs.
            foreach (var button in inputInterface.GetButtons().ToList())
            {
                // Both dummy buttons and digital inputs are skipped here because
                // WriteDigitalInputs and WriteMotionInputs write digital inputs. Button.Value is
                // tested for null first in this condition, so a null entry is skipped.
                if (button.Value != null && !(button.Value is DummyButton) && !button.Value.IsDigitalInput())
                {
                    try
                    {
                        this.innerLogStream.OnNext(new LogEntry(Origin.Def, "Write Doip Config", "DevicesWriter", "Start writing button " + button.Key + " on input interface " + inputInterface.Name));
                        // The key is assigned before any text is written, so it is kept on the
                        // button even if writing later fails. The LED header below reads it back.
                        button.Value.IndexOnInterface = button.Key;
                        stringBuilder.Append("+");
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Key);
                        stringBuilder.Append(";");
                        // Unlike the input writers, the header uses the button's own Address.mFnc
                        // in the function slot. Otherwise the layout is the same, with no trailing
                        // separator.
                        stringBuilder.Append(button.Value.Address.mFnc);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Address.mNr);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Centrale.ToString());
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Name);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.GetButtonType());
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.IsBistable ? 1 : 2);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.IncludeInResetVisible);
                        stringBuilder.AppendLine();
                        stringBuilder.Append("o");
                        stringBuilder.Append(";");
                        stringBuilder.Append("p");
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Invert);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.EnableRemote);
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.EnableButton.ToString());
                        stringBuilder.Append(";");
                        stringBuilder.Append(button.Value.Comment);
                        // Only a CoupleButton appends ";IsCoupled" to the "o;p" line. For other
                        // buttons the line ends at Comment.
                        var coupled = button.Value as CoupleButton;
                        if (coupled != null)
                        {
                            stringBuilder.Append(";");
                            stringBuilder.Append(coupled.IsCoupled);
                        }
                        stringBuilder.AppendLine();

                        // Called without the third argument that the input writers pass as true.
                        this.writeFunctionSet.WriteFunctionSet(button.Value, stringBuilder);

                        if (button.Value.IsFeedbackLedRequired())
                        {
                            // Resolves the feedback LED binding the same way as
                            // WriteDigitalInputs, through the caller's lookup function.
                            var fncSet = button.Value.GetFeedbackLedFunctionSet().GetOutputBinding(button.Value, getTragetFunction);
                            // A binding that resolves to Functions.None produces no feedback LED
                            // entry at all.
                            if (fncSet.mFnc == (byte)be.cyladex.nbtbase.constants.Functions.None)
                            {
                                // As in WriteDigitalInputs, continue only drops the LED block,
                                // because it is the last part of the loop body.
                                continue;
                            }

                            // The LED header uses the index assigned above, so it matches this
                            // button's "+" line key.
                            stringBuilder.Append("+");
                            stringBuilder.Append(";");
                            stringBuilder.Append(button.Value.IndexOnInterface);
                            stringBuilder.Append(";");
                            stringBuilder.Append("50");
                            stringBuilder.Append(";");
                            stringBuilder.Append(button.Value.Load);
                            stringBuilder.Append(";");
                            stringBuilder.Append(button.Value.Centrale.ToString());
                            stringBuilder.Append(";");
                            stringBuilder.AppendLine("Feedback Led " + button.Value.Name);
                            stringBuilder.Append("c");
                            stringBuilder.Append(";");
                            stringBuilder.Append("e");
                            stringBuilder.Append(";");
                            stringBuilder.Append(blinkOnError);
                            stringBuilder.AppendLine();
                            writeFunctionSet.WriteFunctionSetForBindingOutput(fncSet, stringBuilder);

                            stringBuilder.Append("-");
                            stringBuilder.Append(";");
                            stringBuilder.Append("O");
                            stringBuilder.Append(";");
                            stringBuilder.Append("50");
                            stringBuilder.Append(";");
                            stringBuilder.Append(button.Value.Address.CentralUnit);
                            stringBuilder.Append(";");
                            stringBuilder.Append(button.Value.Address.mNr);
                            stringBuilder.Append(";");
                            stringBuilder.Append("i");
                            stringBuilder.Append(";");
                            stringBuilder.Append(inputInterface.BusAddress.CentralUnit);
                            stringBuilder.Append(";");
                            stringBuilder.Append(inputInterface.BusAddress.Autobus);
                            stringBuilder.Append(";");
                            stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);
                            stringBuilder.AppendLine();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged per button, and the next button is still processed.
                        this.innerLogStream.OnNext(new LogEntry(
                            Origin.Def, "Write Doip Config", "DevicesWriter", 
                            "Failed to writing button " + button.Key + " on input interface " + inputInterface.Name + ". " + ex.Message, 
                            ex.StackTrace, LogLevel.Error));
                    }
                }
            }
        }

        #endregion
    }
}
