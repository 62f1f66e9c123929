/*
 * Builds a key=value text block that describes the project: identifiers, file name, customer and
 * integrator details, installation name, and the applications needed for a given central unit.
 * GetConfig writes one line per key in a fixed order. It delegates the project_applications value
 * to GetApplictionsList, which starts from three fixed entries and appends more names depending on
 * the cloud identifier and on the interfaces found for that central unit. A central unit of 0
 * matches interfaces on every unit. Dispose completes the log stream.
 */
using System;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.irtable.irtable.serialtype;
using System.Linq;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public sealed class IniWriterProjectInfo
        : IProjectInfoWriter
    {
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;

        public string GetConfig(DoipTable tabel, byte centralUnit, string version)
        {
            innerLogStream.OnNext(new LogEntry(Origin.InternalFile, "Write info", GetType().Name, "Start writing doip info", LogLevel.Verbose));
            StringBuilder outputInfo = new StringBuilder();

            outputInfo.Append("prosoft_version=");
            outputInfo.Append(version);
            outputInfo.AppendLine();

            outputInfo.Append("project_identifier=");
            outputInfo.Append(tabel.NbtMetaData.VersionInfo.UniqueIdentifier);
            outputInfo.AppendLine();

            outputInfo.Append("project_installation_id=");
            outputInfo.Append(tabel.NbtMetaData.CloudIdentifier);
            outputInfo.AppendLine();

            outputInfo.Append("project_applications=");
            // AppendLine(string) writes the list and the line break in one call, so this entry
            // ends with a line break like the others that use Append followed by AppendLine().
            outputInfo.AppendLine(GetApplictionsList(tabel, centralUnit));

            outputInfo.Append("project_file_name=");
            outputInfo.Append(tabel.NbtMetaData.ReceiveFileName);
            outputInfo.AppendLine();

            outputInfo.Append("customer_name=");
            outputInfo.Append(tabel.GlbVar.nameKl);
            outputInfo.AppendLine();

            // Both address lines are joined by a pipe on one line, e.g. address lines A and B give
            // customer_address=A|B.
            outputInfo.Append("customer_address=");
            outputInfo.Append(tabel.GlbVar.adres1Kl);
            outputInfo.Append("|");
            outputInfo.Append(tabel.GlbVar.adres2Kl);
            outputInfo.AppendLine();

            outputInfo.Append("system_Integrator_name=");
            outputInfo.Append(tabel.GlbVar.nameIns);
            outputInfo.AppendLine();

            outputInfo.Append("system_Integrator_address=");
            outputInfo.Append(tabel.GlbVar.adres1Ins);
            outputInfo.Append("|");
            outputInfo.Append(tabel.GlbVar.adres2Ins);
            outputInfo.AppendLine();

            outputInfo.Append("project_installation_name=");
            outputInfo.Append(tabel.NbtMetaData.InstallationName);
            outputInfo.AppendLine();
            

            return outputInfo.ToString();
        }

        public string GetApplictionsList(DoipTable tabel, byte centralUnit)
        {
            StringBuilder appList = new StringBuilder(100);
            appList.Append("main-doip,apigateway,usermanager");
            // The tunnel entry is added only for a positive cloud identifier. Zero or a negative
            // value leaves it out.
            if (tabel.NbtMetaData.CloudIdentifier > 0) //main
            {
                appList.Append(",tunnel");
            }

            // Each driver check keeps the interfaces on the requested central unit, or all
            // interfaces when centralUnit is 0, and appends the name once if at least one matches.
            // For example, with cloud identifier 0 and one Sonos interface on unit 2, requesting
            // unit 2 or 0 gives main-doip,apigateway,usermanager,sonos, while unit 3 gives only
            // the three fixed entries.
            if (tabel.GetInterfacesOfDriver(DedicatedDriver.BOSE).Where(x => x.BusAddress.CentralUnit == centralUnit || centralUnit == 0).Any()) //modeType:4
            {
                appList.Append(",bose");
            }
            if (tabel.GetInterfacesOfDriver(DedicatedDriver.SONOS).Where(x => x.BusAddress.CentralUnit == centralUnit || centralUnit == 0).Any()) //modeType:3
            {
                appList.Append(",sonos");
            }
            // Both linkplay drivers map to the same service name, so it is appended once when
            // either driver is present.
            if (tabel.GetInterfacesOfDriver(DedicatedDriver.LKKmt75).Where(x => x.BusAddress.CentralUnit == centralUnit || centralUnit == 0).Any()) //modeType:6
            {
                appList.Append(",linkplay");
            }
            else if (tabel.GetInterfacesOfDriver(DedicatedDriver.Lkk70).Where(x => x.BusAddress.CentralUnit == centralUnit || centralUnit == 0).Any()) //modeType:7
            {
                appList.Append(",linkplay");
            }
            if (tabel.GetInterfacesOfDriver(DedicatedDriver.DENON_HEOS).Where(x => x.BusAddress.CentralUnit == centralUnit || centralUnit == 0).Any()) //modeType:2
            {
                appList.Append(",heos");
            }
            if (tabel.GetInterfacesOfDriver(DedicatedDriver.NUVO_PX).Where(x => x.BusAddress.CentralUnit == centralUnit || centralUnit == 0).Any()) //modeType:1
            {
                appList.Append(",nuvo");
            }
            // These input interfaces are matched on kind and option rather than on driver. Kind
            // 256 with option 70 or 56 adds coolmaster, and kind 68 in the next check adds cp.
            if (tabel.InputInterfaces.Where(x => x.Value.BusAddress.CentralUnit == centralUnit || centralUnit == 0).Where(x => x.Value.GetKind() == 256 && (x.Value.Option == 70 || x.Value.Option == 56)).Any())
            {
                appList.Append(",coolmaster");
            }
            if (tabel.InputInterfaces.Where(x => x.Value.BusAddress.CentralUnit == centralUnit || centralUnit == 0).Where(x => x.Value.GetKind() == 68).Any())
            {
                appList.Append(",cp");
            }
            // Names appear in the fixed order of the checks above, separated by commas, with no
            // trailing comma.
            return appList.ToString();
        }

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }
    }
}
