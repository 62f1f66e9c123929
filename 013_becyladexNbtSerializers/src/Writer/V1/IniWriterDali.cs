/*
 * Serializes the DALI table of each output interface into an XML string and returns it together
 * with the table's raw bytes. GetSerializedDaliInterfaces selects the interfaces that carry a DALI
 * table. For each one it drives WriteToXml, which writes the INTERFACE root and the unassigned
 * ballasts and calls WriteDaliDimmer once per dimmer entry. Progress is reported as verbose
 * entries on LogStream, a subject that Dispose completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Xml;
using be.cyladex.nbtbase.classes;
using be.cyladex.dalitable.dalitable;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip;
using System.IO;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class IniWriterDali
        : IDaliTableWriter
    {
        /// <summary>
        /// Entries pushed here reach every LogStream subscriber. Dispose calls OnCompleted on it,
        /// which ends the stream for them.
        /// </summary>
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;
        public IList<SerializedDaliTableResult> GetSerializedDaliInterfaces(DoipTable tabel, ArtifactMode mode)
        {
            innerLogStream.OnNext(new LogEntry(Origin.InternalFile, "Write DALI Config", GetType().Name,
                "Start writing DALI table for interfaces", LogLevel.Verbose));

            // Interfaces whose DALI table is null are skipped. If none remain, the method throws
            // instead of returning an empty list.
            var daliInterfaces = tabel.OutputInterfaces.Where(x => x.Value.mDaliTable != null);
            if (!daliInterfaces.Any())
            {
                throw new System.Exception("No dali interfaces configured in project");
            }

            var serializedXmlInterfaces = new List<SerializedDaliTableResult>();

            foreach (var daliInterface in daliInterfaces)
            {
                innerLogStream.OnNext(new LogEntry(Origin.InternalFile, "Write DALI Config", GetType().Name,
                        "Start writing DALI table for interface " + daliInterface.Value.Name,
                        LogLevel.Verbose));

                string serializedDaliTable = null;
                using (var stringWriter = new StringWriter())
                {
                    // The XmlTextWriter is disposed before the StringWriter is read, so all
                    // buffered XML, including the closing INTERFACE tag, is flushed into the
                    // string before ToString runs.
                    using (var xmlTextWriter = new XmlTextWriter(stringWriter))
                    {
                        WriteToXml(xmlTextWriter, daliInterface.Value.mDaliTable);
                    }
                    serializedDaliTable = stringWriter.ToString();
                }
                // Each result pairs the interface with both forms of the same table: the byte form
                // from GetDaliTableBytes and the XML text just built.
                serializedXmlInterfaces.Add(new SerializedDaliTableResult(daliInterface.Value, daliInterface.Value.mDaliTable.GetDaliTableBytes(), serializedDaliTable));
            }

            return serializedXmlInterfaces;
        }

        private void WriteToXml(XmlTextWriter writer, DaliTable dali)
        {
            // Any exception raised while writing is replaced by one with a fixed message, so the
            // caller does not see the original exception type or text.
            try
            {
                //<INTERFACE version = "1" protocol = "DALI-1" dim_start = "3">
                writer.WriteStartElement("INTERFACE");
                writer.WriteAttributeString("version", "1");
                writer.WriteAttributeString("protocol", dali.mProtocol.ToString() ?? "");
                writer.WriteAttributeString("dim_start", dali.mDimStart.ToString() ?? "");

                //<DIMMERS>
                writer.WriteStartElement("DIMMERS");
                // Dimmers are written in the dictionary's enumeration order. Only the key is
                // passed on, and WriteDaliDimmer looks the dimmer up again in the table.
                foreach (KeyValuePair<System.Int32, DaliDimmer> dimmerentry in dali.mDimmers)
                {
                    WriteDaliDimmer(dimmerentry.Key, writer, dali);
                }
                //</DIMMERS>
                writer.WriteEndElement();

                //<UNASSIGNED_BALLASTS>
                writer.WriteStartElement("UNASSIGNED_BALLASTS");
                foreach (var unassignedBallast in dali.UnassignedBallastNames)
                {
                    writer.WriteStartElement("BALLAST");
                    // For unassigned ballasts the dictionary key is written as the address,
                    // whereas assigned ballasts take their address from mDaliAddress on the
                    // ballast itself.
                    writer.WriteAttributeString("address", unassignedBallast.Key.ToString() ?? "");
                    writer.WriteAttributeString("name", unassignedBallast.Value);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                //</INTERFACE>
                writer.WriteFullEndElement();
            }
            catch (Exception)
            {
                throw new Exception("Failed to create TDS13620 table");
            }
        }

        /// <summary>
        /// write DaliDimmer to XmlTextWriter(file)
        /// </summary>
        /// <param name="key"></param>
        /// <param name="writer"></param>
        /// <param name="dali"></param>
        public void WriteDaliDimmer(int key, XmlTextWriter writer, DaliTable dali)
        {
            // The DIMMER element carries the dictionary key as its index and the dimmer's ballast
            // type. It wraps a BALLASTS element with one BALLAST child per ballast, each giving
            // address and name.
            writer.WriteStartElement("DIMMER");
            writer.WriteAttributeString("index", key.ToString() ?? "");
            writer.WriteAttributeString("type", dali.mDimmers[key].BallastType.ToString());

            //<BALLASTS>
            writer.WriteStartElement("BALLASTS");
            foreach (KeyValuePair<System.Int32, DaliBallast> ballastentry in dali.mDimmers[key].mBallasts)
            {
                writer.WriteStartElement("BALLAST");
                writer.WriteAttributeString("address", ballastentry.Value.mDaliAddress.ToString() ?? "");
                writer.WriteAttributeString("name", ballastentry.Value.mName);
                writer.WriteEndElement();
            }
            //</BALLASTS>
            writer.WriteEndElement();

            //</DIMMER>
            writer.WriteEndElement();
        }

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }
    }
}
