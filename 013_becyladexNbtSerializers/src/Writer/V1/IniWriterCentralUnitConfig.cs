/*
 * Builds a semicolon-separated text configuration for one central unit of a DoipTable, chosen by
 * its key, and reports progress on an observable log stream. GetConfig writes a three-line header,
 * then the master unit's record, credentials, bus drivers, fixed and conditional gateway drivers
 * and, when other units exist, a router line with their serial numbers. After that it writes one
 * record per other unit and a closing marker. Every writer appends to the same StringBuilder, so
 * the order of calls fixes the order of lines in the output, and Dispose completes the log stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    /// <summary>
    /// Holds no per-call state besides the log subject, so GetConfig can be called repeatedly and
    /// each call starts from a fresh StringBuilder.
    /// </summary>
    public sealed class IniWriterCentralUnitConfig : ICentralUnitConfigWriter
    {
        /// <summary>
        /// Exposing the subject only as IObservable lets callers subscribe without being able to
        /// push entries; a Subject delivers only to current subscribers, so entries raised before
        /// subscribing are not replayed.
        /// </summary>
        public IObservable<LogEntry> LogStream => innerLogStream;
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();



        /// <summary>
        /// centrale is the key of the master unit in tabel.Centrales, and every other entry is
        /// treated as a foreign unit reached through it.
        /// </summary>
        public string GetConfig(DoipTable tabel, byte centrale)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Enviroment, "Write Central unit Config", nameof(IniWriterCentralUnitConfig), "Start writing central unit configurations"));
            StringBuilder builder = new StringBuilder();

            // Foreign units keep the enumeration order of Centrales, and that order decides their
            // index on the interface, e.g. keys 1, 2, 3 with centrale 2 give foreign units 1 and 3
            // with indices 0 and 1.
            List<CentralUnit> foreignCentralUnits = tabel.Centrales.Where(x => x.Key != centrale).Select(x => x.Value).ToList();
            CentralUnit masterCentral = tabel.Centrales[centrale];

            // The same marker is written again as the last line, so the output is framed by it at
            // both ends.
            builder.AppendLine("TTCIF");
            builder.AppendLine("G3");
            builder.AppendLine("1");

            // The master block must come first, because its router line lists the serials of the
            // foreign records written below it.
            writeMasterCentralUnit(tabel, builder, masterCentral, foreignCentralUnits);
            var foreignCentralIndexOnInterface = 0;
            foreach(var foreignCentral in foreignCentralUnits)
            {
                writeForeignCentralUnit(builder, foreignCentral, foreignCentralIndexOnInterface);
                foreignCentralIndexOnInterface++;
            }
            builder.AppendLine("TTCIF");
            return builder.ToString();
        }

        private void writeMasterCentralUnit(DoipTable tabel,StringBuilder stringBuilder, CentralUnit central, List<CentralUnit> foreignCentralUnits)
        {
            central.GetMaxAutobusNumber();
            innerLogStream.OnNext(new LogEntry(Origin.Enviroment, "Write Central unit Config", nameof(IniWriterCentralUnitConfig), "Start writing master central unit configuration"));
            // Master record layout is C;Nr;MAC;Serial;Type;Name;IP;Port;ExtensionType, with
            // ExtensionType written as its integer value; note that Name sits after Type here,
            // whereas the foreign record puts Name right after Nr.
            stringBuilder.Append("C");
            stringBuilder.Append(";");
            stringBuilder.Append(central.Nr);
            stringBuilder.Append(";");
            stringBuilder.Append(central.MacAdres);
            stringBuilder.Append(";");
            stringBuilder.Append(central.SerialNumber);
            stringBuilder.Append(";");
            stringBuilder.Append(central.Type);
            stringBuilder.Append(";");
            stringBuilder.Append(central.Name);
            stringBuilder.Append(";");
            stringBuilder.Append(central.IpAdres);
            stringBuilder.Append(";");
            stringBuilder.Append(central.PortNr);
            stringBuilder.Append(";");
            stringBuilder.Append((int)central.ExtensionType);
            stringBuilder.AppendLine();

            // A credential line is written only when both user and password are non-empty; if
            // either is missing, no line appears at all rather than a partial one.
            if (!string.IsNullOrEmpty(central.User) && !string.IsNullOrEmpty(central.Password))
            {
                stringBuilder.Append("o");
                stringBuilder.Append(";");
                stringBuilder.Append("l");
                stringBuilder.Append(";");
                stringBuilder.Append(central.User);
                stringBuilder.Append(";");
                stringBuilder.Append(central.Password);
                stringBuilder.AppendLine();
            }

            // One bus line is written per autobus, in the order of the Autobusses values.
            foreach (var autobus in central.Autobusses.Values)
            {
                writeAutoBus(stringBuilder, autobus);
            }
            // The apigateway and cyladexd drivers are written for every master unit, before any
            // optional gateway.
            writeApiGateway(stringBuilder);
            writeCyladexd(stringBuilder);

            // Each optional gateway is emitted at most once per master unit, when at least one
            // input interface whose bus address belongs to this unit reports the matching TDS
            // code; the three checks scan the interfaces separately and do not depend on each
            // other.
            if (tabel.InputInterfaces.Select(x=>x.Value).Where(x=>x.BusAddress.CentralUnit == central.Nr).Any(x=>x.GetTDS()==15200))
            {
                writeAircoGateway(stringBuilder);
            }
            if (tabel.InputInterfaces.Select(x => x.Value).Where(x => x.BusAddress.CentralUnit == central.Nr).Any(x => x.GetTDS() == 15240))
            {
                writeAudioGateway(stringBuilder);
            }
            if (tabel.InputInterfaces.Select(x => x.Value).Where(x => x.BusAddress.CentralUnit == central.Nr).Any(x => x.GetTDS() == 15301))
            {
                writeCPGateway(stringBuilder);
            }

            // The router is only added when there are foreign units, which also keeps the seedless
            // Aggregate in writeCentralUnitRouter from running on an empty list, where it would
            // throw InvalidOperationException.
            if (foreignCentralUnits.Any())
            {
                writeCentralUnitRouter(stringBuilder, foreignCentralUnits.Select(x=>x.SerialNumber).ToList());
            }
        }

        /// <summary>
        /// Bus line layout is *;Number;BusType;BautRate, with both enum values written as integers.
        /// </summary>
        private void writeAutoBus(StringBuilder stringBuilder, AutoBus autoBus)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Enviroment, "Write Central unit Config", nameof(IniWriterCentralUnitConfig), "Start writing autobus driver for central unit configuration"));
            stringBuilder.Append("*");
            stringBuilder.Append(";");
            stringBuilder.Append(autoBus.Number);
            stringBuilder.Append(";");
            stringBuilder.Append((int)autoBus.BusType);
            stringBuilder.Append(";");
            stringBuilder.Append((int)autoBus.BautRate);
            stringBuilder.AppendLine();
        }

        private void writeCyladexd(StringBuilder stringBuilder)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Enviroment, "Write Central unit Config", nameof(IniWriterCentralUnitConfig), "Start writing cyladexd driver for central unit configuration"));
            stringBuilder.Append("$");
            stringBuilder.Append(";");
            stringBuilder.AppendLine("cyladexd");
        }

        private void writeApiGateway(StringBuilder stringBuilder)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Enviroment, "Write Central unit Config", nameof(IniWriterCentralUnitConfig), "Start writing apigateway driver for central unit configuration"));
            stringBuilder.Append("$");
            stringBuilder.Append(";");
            stringBuilder.AppendLine("apigateway");
        }

        private void writeAircoGateway(StringBuilder stringBuilder)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Enviroment, "Write Central unit Config", nameof(IniWriterCentralUnitConfig), "Start writing airco driver for central unit configuration"));
            stringBuilder.Append("$");
            stringBuilder.Append(";");
            stringBuilder.AppendLine("aircogateway");
        }

        private void writeAudioGateway(StringBuilder stringBuilder)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Enviroment, "Write Central unit Config", nameof(IniWriterCentralUnitConfig), "Start writing audio driver for central unit configuration"));
            stringBuilder.Append("$");
            stringBuilder.Append(";");
            stringBuilder.AppendLine("audiogateway");
        }

        private void writeCPGateway(StringBuilder stringBuilder)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Enviroment, "Write Central unit Config", nameof(IniWriterCentralUnitConfig), "Start writing cp driver for central unit configuration"));
            stringBuilder.Append("$");
            stringBuilder.Append(";");
            stringBuilder.AppendLine("cpgateway");
        }

        /// <summary>
        /// Writes a fixed router entry followed by a c;s line listing all foreign serial numbers,
        /// e.g. serials A1 and B2 give c;s;A1;B2.
        /// </summary>
        private void writeCentralUnitRouter(StringBuilder stringBuilder,List<string> foreignCentralUnitSerialNumbers)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Enviroment, "Write Central unit Config", nameof(IniWriterCentralUnitConfig), "Add cental unit router because of multiple central unit setup"));
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append("0");
            stringBuilder.Append(";");
            stringBuilder.Append("250");
            stringBuilder.Append(";");
            stringBuilder.Append("1");
            stringBuilder.Append(";");
            stringBuilder.AppendLine("Central unit router");

            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("s");
            stringBuilder.Append(";");
            stringBuilder.AppendLine(foreignCentralUnitSerialNumbers.Aggregate((x,y)=>x+";"+y));
        }

        /// <summary>
        /// Foreign record layout is +;index;251;Nr;Name;MAC;Serial;Type;IP;Port;ExtensionType,
        /// where index is the unit's zero-based position among the foreign units passed in by
        /// GetConfig.
        /// </summary>
        private void writeForeignCentralUnit(StringBuilder stringBuilder, CentralUnit centralUnit, int indexOnInterface)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Enviroment, "Write Central unit Config", nameof(IniWriterCentralUnitConfig), $"Start writing remote central unit {centralUnit.Nr}" ));
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append(indexOnInterface);
            stringBuilder.Append(";");
            stringBuilder.Append("251");
            stringBuilder.Append(";");
            stringBuilder.Append(centralUnit.Nr);
            stringBuilder.Append(";");
            stringBuilder.Append(centralUnit.Name);
            stringBuilder.Append(";");
            stringBuilder.Append(centralUnit.MacAdres);
            stringBuilder.Append(";");
            stringBuilder.Append(centralUnit.SerialNumber);
            stringBuilder.Append(";");
            stringBuilder.Append(centralUnit.Type);
            stringBuilder.Append(";");
            stringBuilder.Append(centralUnit.IpAdres);
            stringBuilder.Append(";");
            stringBuilder.Append(centralUnit.PortNr);
            stringBuilder.Append(";");
            stringBuilder.Append((int)centralUnit.ExtensionType);
            stringBuilder.AppendLine();

            // As for the master, the credential line is written only when both user and password
            // are set.
            if(!string.IsNullOrEmpty(centralUnit.User) && !string.IsNullOrEmpty(centralUnit.Password))
            {
                stringBuilder.Append("o");
                stringBuilder.Append(";");
                stringBuilder.Append("l");
                stringBuilder.Append(";");
                stringBuilder.Append(centralUnit.User);
                stringBuilder.Append(";");
                stringBuilder.Append(centralUnit.Password);
                stringBuilder.AppendLine();
            }

            // Unlike the master, whose buses get one line each, all of a foreign unit's buses are
            // packed into a single line of Number;BusType;BautRate triples, e.g. buses (1,2,3) and
            // (4,2,3) give o;b;1;2;3;4;2;3.
            var autoBusLines = string.Join(";", centralUnit.Autobusses.Values.Select(x => x.Number.ToString() + ";" + ((int)x.BusType).ToString() + ";" + ((int)x.BautRate).ToString()));
            // This line is written even when the unit has no buses, in which case it reads o;b;
            // with nothing after it.
            stringBuilder.Append("o");
            stringBuilder.Append(";");
            stringBuilder.Append("b");
            stringBuilder.Append(";");
            stringBuilder.AppendLine(autoBusLines);
        }

        /// <summary>
        /// Completing the subject sends OnCompleted to subscribers, and any OnNext raised by a
        /// later GetConfig call is then ignored by the subject.
        /// </summary>
        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }
    }
}
