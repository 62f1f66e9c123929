/*
 * Loads an XML TFT configuration into a TftTable. Each child of the first child of the first TFT
 * element becomes a page, and each PAGE under /TFT/REGIMES becomes a regime page. Existing pages
 * are cleared and configuration is disabled before filling.
 */
using System;
using System.IO;
using System.Reactive.Subjects;
using System.Xml;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.aurustft.table;

namespace be.cyladex.NbtSerializers.Reader.V1
{
    public class XmlReaderTftConfig : ITftConfigReader
    {

        public IObservable<LogEntry> LogStream => innerLogStream;

        private Subject<LogEntry> innerLogStream = new Subject<LogEntry>();

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }

        #region Read From XML

        public TftTable GetTftTable(string configuration)
        {
            var table = new TftTable();
            var stream = new StringReader(configuration);
            var reader = new XmlTextReader(stream);
            // With no resolver set, external resources referenced by the document are not fetched
            // during loading.
            reader.XmlResolver = null;
            XmlDocument tftXmlDoc = new XmlDocument();
            tftXmlDoc.Load(reader);
            // When no TFT element exists this is null, and the page loop below throws.
            XmlNode nodePages = tftXmlDoc.GetElementsByTagName("TFT")[0];

            table.mPages.Clear();
            table.EnableConfiguration = false;

            foreach (XmlNode childNode in nodePages.ChildNodes[0].ChildNodes)
            {
                table.mPages.Add(new TftPage(childNode));
            }

            // An absolute XPath, so it matches from the document root whichever node it is called
            // on.
            var regimesNodes = nodePages.SelectNodes("/TFT/REGIMES/PAGE");

            foreach (XmlNode childNode in regimesNodes)
            {
                table.mRegimePages.Add(new TftPage(childNode));
            }




            return table;
        }

        #endregion
    }
}
