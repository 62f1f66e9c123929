/*
 * Reads a DALI configuration XML document into a DaliTable. GetDaliTable takes dim_start and
 * protocol from the first INTERFACE element to construct the table. It then adds one DaliDimmer
 * per /INTERFACE/DIMMERS/DIMMER node through ReadNbtDimmer, keyed by its index attribute, and
 * records the names of /INTERFACE/UNASSIGNED_BALLASTS/BALLAST nodes by address. Nothing is caught
 * here, so malformed XML or a missing required attribute throws to the caller.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Xml;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.dalitable.dalitable;

namespace be.cyladex.NbtSerializers.Reader.V1
{
    public class XmlReaderDaliConfig : IDaliConfigReader, ILogProvider, IDisposable
    {
        private Subject<LogEntry> innerLogStream = new Subject<LogEntry>();

        public IObservable<LogEntry> LogStream => innerLogStream;
        public int SupportedVersion { get; } = 1;

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }

        public DaliTable GetDaliTable(string configuration)
        {
            var reader = new XmlTextReader(new System.IO.StringReader(configuration));
            // With no resolver, external DTDs and entities referenced by the document are not
            // fetched while loading.
            reader.XmlResolver = null;
            var doc = new XmlDocument();
            doc.Load(reader);

            // Only the first INTERFACE element anywhere in the document is read, while the dimmer
            // and ballast XPath queries below match only when INTERFACE is the root.
            var interfaceNode = doc.GetElementsByTagName("INTERFACE")[0].Attributes;
            var version = int.Parse(interfaceNode.GetNamedItem("version").Value);
            var protocol = int.Parse(interfaceNode.GetNamedItem("protocol").Value);
            var daliTable = new DaliTable(int.Parse(interfaceNode.GetNamedItem("dim_start").Value), protocol);
            foreach (XmlNode dimmer in doc.SelectNodes("/INTERFACE/DIMMERS/DIMMER"))
            {
                var dimmerInfo = ReadNbtDimmer(dimmer);
                daliTable.mDimmers.Add(dimmerInfo.Key, dimmerInfo.Value);
            }

            foreach (XmlNode ballast in doc.SelectNodes("/INTERFACE/UNASSIGNED_BALLASTS/BALLAST"))
            {
                var nameListItem = ballast.Attributes;
                var address = int.Parse(nameListItem.GetNamedItem("address").Value);
                var name = nameListItem.GetNamedItem("name").Value;

                daliTable.UnassignedBallastNames[address] = name;
            }
            return daliTable;
        }

        private KeyValuePair<int, DaliDimmer> ReadNbtDimmer(XmlNode n)
        {
            // Items of this element:
            // - index - channel index
            var attr = n.Attributes;
            var index = int.Parse(attr.GetNamedItem("index").Value);

            // Properties of this element:
            // type - type of ballast
            var ballastType = attr.GetNamedItem("type") != null ? attr.GetNamedItem("type").Value : null;

            var d = new DaliDimmer();

            if (ballastType != null)
            {
                // "really" old databases don't have anything assigned: ok - default will be used
                d.BallastType = byte.Parse(ballastType);
            }

            // Read all addresses
            var dims = (XmlElement)n;
            // GetElementsByTagName searches all descendants of this dimmer, not only its direct
            // children, so every nested BALLAST element is added.
            var nodesBal = dims.GetElementsByTagName("BALLAST");
            foreach (XmlNode bal in nodesBal)
            {
                var balInfo = bal.Attributes;
                var address = int.Parse(balInfo.GetNamedItem("address").Value);
                var name = balInfo.GetNamedItem("name").Value;

                d.AddBallastAddress(address, name);
            }
            // For example, <DIMMER index="3" type="6"> containing one BALLAST with address="12"
            // yields key 3 and a dimmer with BallastType 6 and ballast address 12.
            return new KeyValuePair<int, DaliDimmer>(index, d);
        }
    }
}
