/*
 * Serializes access controls, motion detectors and air-quality sensors into semicolon-separated
 * text lines appended to a shared StringBuilder, as part of the partial IniWriterDevices class.
 * Each device record starts with a "+" header line carrying its key or position, address, centrale
 * and name, followed by zero or more "c" configuration lines and then the device's function set,
 * written by the writeFunctionSet helper. The loop-based writers stamp each device's
 * IndexOnInterface with its key, log a trace entry per device to innerLogStream, and catch
 * per-device exceptions so that one failing device is logged at Error level and the loop moves on
 * to the next. The air-quality writer has no such guard, so its exceptions reach the caller.
 */
using System;
using System.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.NbtSerializers.Extensions;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public sealed partial class IniWriterDevices : ILogProvider, IDisposable
    {
        /// <summary>
        /// Writes one "+" header line per access control on the interface, then its function set,
        /// in the order the mAccesssControls collection enumerates. For example, key 3 with
        /// Address.mFnc 5, Address.mNr 12, Centrale 1 and Name "Hall" yields "+;3;5;12;1;Hall".
        /// </summary>
        private void WriteAccessControls(InputInterface inputInterface, StringBuilder stringBuilder)
        {
            foreach (var accessControl in inputInterface.mAccesssControls)
                try
                {
                    // Each device gets its own try, so an exception only skips the rest of that
                    // device's output and the loop carries on with the next entry.
                    innerLogStream.OnNext(new LogEntry(Origin.Writer, "Write Doip Config", "DevicesWriter", $"Start writing accessControl {accessControl.Key} on input interface {inputInterface.Name}", LogLevel.Trace));
                    // The key is copied onto the device before any text is produced, so the device
                    // keeps this index even if writing it fails further down.
                    accessControl.Value.IndexOnInterface = accessControl.Key;
                    stringBuilder.Append("+");
                    stringBuilder.Append(";");
                    stringBuilder.Append(accessControl.Key);
                    stringBuilder.Append(";");
                    stringBuilder.Append(accessControl.Value.Address.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(accessControl.Value.Address.mNr);
                    stringBuilder.Append(";");
                    stringBuilder.Append(accessControl.Value.Centrale.ToString());
                    stringBuilder.Append(";");
                    stringBuilder.Append(accessControl.Value.Name);
                    stringBuilder.AppendLine();
                    // Unlike the motion detector writers, this call passes no target-function
                    // resolver and uses the two-argument overload.
                    writeFunctionSet.WriteFunctionSet(accessControl.Value, stringBuilder);
                }
                catch (Exception ex)
                {
                    // Text already appended for this device before the exception stays in the
                    // builder, because nothing is removed on failure.
                    innerLogStream.OnNext(new LogEntry(Origin.Writer, "Write Doip Config", "DevicesWriter", $"Failed to writing access control {accessControl.Key} on input interface {inputInterface.Name}. {ex.Message}", ex.StackTrace, LogLevel.Error));
                }
        }

        /// <summary>
        /// Same header layout as access controls, plus a "c;t;&lt;Delay&gt;" line between the
        /// header and the function set. Delay 30 gives the line "c;t;30". The getTragetFunction
        /// delegate is passed unchanged to the function set writer.
        /// </summary>
        private void WriteMotionDetectors(InputInterface inputInterface, StringBuilder stringBuilder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            foreach (var motionDetector in inputInterface.mMotionDetectors)
                try
                {
                    // Trace entries are pushed to innerLogStream subscribers before any text is
                    // written, so a failure is always preceded by its start entry.
                    innerLogStream.OnNext(new LogEntry(Origin.Writer, "Write Doip Config", "DevicesWriter", $"Start writing motion detector {motionDetector.Key} on input interface {inputInterface.Name}", LogLevel.Trace));
                    motionDetector.Value.IndexOnInterface = motionDetector.Key;
                    stringBuilder.Append("+");
                    stringBuilder.Append(";");
                    stringBuilder.Append(motionDetector.Key);
                    stringBuilder.Append(";");
                    stringBuilder.Append(motionDetector.Value.Address.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(motionDetector.Value.Address.mNr);
                    stringBuilder.Append(";");
                    stringBuilder.Append(motionDetector.Value.Centrale.ToString());
                    stringBuilder.Append(";");
                    stringBuilder.Append(motionDetector.Value.Name);
                    stringBuilder.AppendLine();
                    // This delay line must stay between the header and the function set; the
                    // function set output follows directly after it.
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("t");
                    stringBuilder.Append(";");
                    stringBuilder.Append(motionDetector.Value.Delay);
                    stringBuilder.AppendLine();
                    writeFunctionSet.WriteFunctionSet(motionDetector.Value, stringBuilder, getTragetFunction);
                }
                catch (Exception ex)
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Writer, "Write Doip Config", "DevicesWriter", $"Failed to writing motion detector {motionDetector.Key} on input interface {inputInterface.Name}. {ex.Message}", ex.StackTrace, LogLevel.Error));
                }
        }


        /// <summary>
        /// Overload for motion detectors that belong to a ventilation engine rather than an input
        /// interface; it writes the same lines in the same order and differs only in the source
        /// collection and in the log text naming the engine.
        /// </summary>
        private void WriteMotionDetectors(TTVentilationEngine ventilation, StringBuilder stringBuilder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            foreach (var motionDetector in ventilation.MotionDetectors)
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Writer, "Write Doip Config", "DevicesWriter", $"Start writing motion detector {motionDetector.Key} on ventilation engine {ventilation.Name}", LogLevel.Trace));
                    // As with input interfaces, the dictionary key becomes the device's
                    // IndexOnInterface before the lines are written.
                    motionDetector.Value.IndexOnInterface = motionDetector.Key;
                    stringBuilder.Append("+");
                    stringBuilder.Append(";");
                    stringBuilder.Append(motionDetector.Key);
                    stringBuilder.Append(";");
                    stringBuilder.Append(motionDetector.Value.Address.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(motionDetector.Value.Address.mNr);
                    stringBuilder.Append(";");
                    stringBuilder.Append(motionDetector.Value.Centrale.ToString());
                    stringBuilder.Append(";");
                    stringBuilder.Append(motionDetector.Value.Name);
                    stringBuilder.AppendLine();
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("t");
                    stringBuilder.Append(";");
                    stringBuilder.Append(motionDetector.Value.Delay);
                    stringBuilder.AppendLine();
                    writeFunctionSet.WriteFunctionSet(motionDetector.Value, stringBuilder, getTragetFunction);
                }
                catch (Exception ex)
                {
                    // The error entry carries the exception message and stack trace, and the loop
                    // continues with the next detector.
                    innerLogStream.OnNext(new LogEntry(Origin.Writer, "Write Doip Config", "DevicesWriter", $"Failed to writing motion detector {motionDetector.Key} on ventilation engine {ventilation.Name}. {ex.Message}", ex.StackTrace, LogLevel.Error));
                }
        }


        /// <summary>
        /// Writes one air-quality sensor at the caller-given position: a "+" header, a colour line,
        /// four per-level settings lines ("l", "b", "bz", "ra"), a "-" sensor line and finally the
        /// function set. There is no try/catch here, so any exception propagates to the caller and
        /// leaves a partly written record in the builder.
        /// </summary>
        private void WriteAirQualityControl(TTSensor sensor, int position, StringBuilder stringBuilder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append(position);
            stringBuilder.Append(";");
            // The function field of the header is this fixed literal, not the sensor's own
            // Address.mFnc, which the other device writers use.
            stringBuilder.Append("17");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Address.mNr);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Centrale.ToString());
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Name);
            stringBuilder.Append(";");
            // The header ends with the sensor type name and a fixed trailing field, so this header
            // has two more fields than the access control and motion detector headers.
            stringBuilder.Append(sensor.GetSensType().ToString());
            stringBuilder.Append(";");
            stringBuilder.AppendLine("2");
            // Colour line: fifteen values, one R;G;B triple after another, taken from the shared
            // TTGlobalVar colours rather than from the sensor, so every sensor written gets the
            // same colour line.
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("col");
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.Poor.R);
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.Poor.G);
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.Poor.B);
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.Poor.R);
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.Poor.G);
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.Poor.B);
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.Moderate.R);
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.Moderate.G);
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.Moderate.B);
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.Good.R);
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.Good.G);
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.Good.B);
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.VeryGood.R);
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.VeryGood.G);
            stringBuilder.Append(";");
            stringBuilder.Append(TTGlobalVar.VeryGood.B);
            stringBuilder.AppendLine();

            // Both flags are set on the sensor itself before the lines are built, so the very-bad
            // column of the "b" and "bz" lines is always True and the sensor object keeps these
            // values after writing.
            sensor.AirqualitySettings.VeryBadBlinking = true;
            sensor.AirqualitySettings.VeryBadBuzzer = true;
            // Each settings line lists five values from very bad down to very good; changing the
            // order here changes which level a reader assigns each value to.
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("l");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.VeryBadBrightness);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.BadBrightness);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.ModerateBrightness);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.GoodBrightness);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.VeryGoodBrightness);
            stringBuilder.AppendLine();

            // Boolean values are appended through bool.ToString, so they appear as "True" or
            // "False", for example "c;b;True;False;False;False;False".
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("b");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.VeryBadBlinking);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.BadBlinking);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.ModerateBlinking);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.GoodBlinking);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.VeryGoodBlinking);
            stringBuilder.AppendLine();
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("bz");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.VeryBadBuzzer);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.BadBuzzer);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.ModerateBuzzer);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.GoodBuzzer);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.VeryGoodBuzzer);
            stringBuilder.AppendLine();

            // Repeat-alarm values per level, in the same very-bad-to-very-good order as the
            // brightness, blinking and buzzer lines above.
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("ra");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.VeryBadRepeatAlarm);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.BadRepeatAlarm);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.ModerateRepeatAlarm);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.GoodRepeatAlarm);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AirqualitySettings.VeryGoodRepeatAlarm);
            stringBuilder.AppendLine();

            // Closing "-" line with the sensor's function, centrale, load and the numeric value of
            // GetSensorType, written as an int cast rather than a name, unlike the GetSensType
            // name in the header.
            stringBuilder.Append("-");
            stringBuilder.Append(";");
            stringBuilder.Append("s");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Fnc);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Load);
            stringBuilder.Append(";");
            stringBuilder.Append((int)sensor.GetSensorType());
            stringBuilder.AppendLine();

            // The function set comes last, after all settings lines, and receives the same
            // target-function resolver the caller supplied.
            writeFunctionSet.WriteFunctionSet(sensor, stringBuilder, getTragetFunction);
        }
    }
}
