/*
 * Produces a settings text made of a header block, one semicolon-separated record per room and per
 * room group, and then a series of S;key;value settings lines, closed by a final TTHIF line.
 * GetConfig reads from the table's rooms, room groups, global variables and one system service. It
 * also writes two alarm values back into the table's global variables before emitting them, so the
 * call changes the table. Values use the default conversions of StringBuilder.Append, except the
 * three temperature settings, which are formatted with ProsoftClass.floatFormatter.
 */
using System;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using System.Reactive.Subjects;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class IniWriterSettings
        : ISettingsConfigWriter
    {
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;
        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }

        public string GetConfig(DoipTable tabel)
        {
            innerLogStream.OnNext(new LogEntry(Origin.InternalFile, "Write Settings Config", GetType().Name, "Start writing doip settings", LogLevel.Verbose));

            StringBuilder outputSettings = new StringBuilder();

            ///START HIF INFO
            outputSettings.AppendLine("TTHIF");
            // The header is three fixed lines, TTHIF, G3 and 1. The output ends with another TTHIF
            // line, so the whole text is enclosed by that marker.
            outputSettings.AppendLine("G3"); //version
            outputSettings.AppendLine("1"); //mode?
            ///END HIF INFO

            foreach (var room in tabel.Rooms)
            {
                // The room's group reference is turned into a TTAdres so its function, number and
                // central unit can be written as the last three fields of the room record.
                var roomGroupAddress = new TTAdres(room.Value.RoomGroup);
                // A room record has eight fields: R;function;number;central unit;name;group
                // function;group number;group central unit. The name is copied verbatim between
                // the separators.
                outputSettings.Append("R");
                outputSettings.Append(";");
                outputSettings.Append(room.Value.Address.mFnc);
                outputSettings.Append(";");
                outputSettings.Append(room.Value.Address.mNr);
                outputSettings.Append(";");
                outputSettings.Append(room.Value.Address.CentralUnit);
                outputSettings.Append(";");
                outputSettings.Append(room.Value.Name);
                outputSettings.Append(";");
                outputSettings.Append(roomGroupAddress.mFnc);
                outputSettings.Append(";");
                outputSettings.Append(roomGroupAddress.mNr);
                outputSettings.Append(";");
                outputSettings.AppendLine(roomGroupAddress.CentralUnit.ToString());
            }

            foreach (var roomGroup in tabel.RoomGroups)
            {
                // Room group records have six fields, ending in the sort order:
                // RG;function;number;central unit;name;sort order.
                outputSettings.Append("RG");
                outputSettings.Append(";");
                outputSettings.Append(roomGroup.Value.Address.mFnc);
                outputSettings.Append(";");
                outputSettings.Append(roomGroup.Value.Address.mNr);
                outputSettings.Append(";");
                outputSettings.Append(roomGroup.Value.Address.CentralUnit);
                outputSettings.Append(";");
                outputSettings.Append(roomGroup.Value.Name);
                outputSettings.Append(";");
                outputSettings.AppendLine(roomGroup.Value.SortOrder.ToString());
            }

            /// settings stuffs
            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("relay");
            outputSettings.Append(";");
            // The relay value is twice outpWait, e.g. an outpWait of 5 is written as S;relay;10.
            outputSettings.Append((tabel.GlbVar.outpWait * 2));
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("error");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.BlinkOnError);
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("ui_interface_language");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.UiInterfaceLanguage);
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("long_press");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.dlaLong);
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("chart_logging");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.EnableLogging);
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("system_heating");
            outputSettings.Append(";");
            // Heating and cooling write the Id of the selected option, not the option object
            // itself.
            outputSettings.Append(tabel.GlbVar.verwarming.Id);
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("system_cooling");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.koeling.Id);
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("auto_tempzone_on");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.AutoTempZoneON);
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("temp_analog");
            outputSettings.Append(";");
            // These three temperatures come from getter methods and are formatted with
            // floatFormatter. The other numeric settings use Append's default formatting.
            outputSettings.Append(tabel.GlbVar.getAnalogDeltaVal().ToString(ProsoftClass.floatFormatter));
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("temp_delta");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.getDeltaTempVal().ToString(ProsoftClass.floatFormatter));
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("temp_frost_protection");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.getVriesTempVal().ToString(ProsoftClass.floatFormatter));
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("light_hys");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.hysLux);
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("humidity_hys");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.hysHum);
            outputSettings.AppendLine();

            // The action timer service is fetched from SystemServices by the hash code of its
            // address and cast to TTNoActionService. An entry of another type makes the cast throw
            // InvalidCastException. Its NoActionTimer is written as alarm_timeout.
            var actionTimeService = (TTNoActionService)tabel.SystemServices[TTAdresses.ActionTimerService.GetHashCode()];
            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("alarm_timeout");
            outputSettings.Append(";");
            outputSettings.Append(actionTimeService.NoActionTimer);
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("timezone");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.getTimeZone());
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("pincode_prefix_length");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.PincodePrefixLength);
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("pincode_userpart_length");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.PincodeUserPartLength);
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("display_idle_timeout");
            outputSettings.Append(";");
            outputSettings.Append("120"); //value not in specifications document
            outputSettings.AppendLine();

            // The buzzer length is set to 300 on the table itself before writing. The output
            // therefore always shows 300 whatever the table held before, and the table keeps the
            // new value after the call.
            tabel.GlbVar.AlarmBuzzerLength = 300;

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("alarm_buzzer_length");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.AlarmBuzzerLength);
            outputSettings.AppendLine();

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("enable_user_function");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.EnableUserFunctions);
            outputSettings.AppendLine();

            // Likewise, the repeat interval is fixed at 60 and stored in the table before it is
            // written.
            tabel.GlbVar.AlarmRepeatInterval = 60;

            outputSettings.Append("S");
            outputSettings.Append(";");
            outputSettings.Append("alarm_repeat_interval");
            outputSettings.Append(";");
            outputSettings.Append(tabel.GlbVar.AlarmRepeatInterval);
            outputSettings.AppendLine();

            // Closing marker that matches the first header line.
            outputSettings.AppendLine("TTHIF");
            return outputSettings.ToString();
        }
    }
}
