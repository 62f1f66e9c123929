/*
 * Turns the licences of a DoipTable into line-based text. The output is a fixed header block, then
 * one "L;licence;signature" line for each licence whose type is not one of three listed type
 * codes, then a "TTBIF" separator, then the lines for licences of those three types, and finally a
 * closing "TTHIF". A start entry goes to LogStream before any input is checked.
 */
using System;
using System.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public sealed class IniLicenceConfig : ILicenseConfigWriter
    {
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;

        /// <summary>
        /// Disposes the subject instead of completing it, so subscribers never receive OnCompleted,
        /// and a later GetConfig call fails when it tries to log.
        /// </summary>
        public void Dispose()
        {
            innerLogStream.Dispose();
        }

        public string GetConfig(DoipTable tabel)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Server, "Write License Config", nameof(IniLicenceConfig),
                "Start writing license configurations"));
            // A null licence list returns an empty string with no header or trailer, while an
            // empty list still returns the full skeleton of markers.
            if (tabel.Licenties == null)
                return string.Empty;
            var licenceConfig = new StringBuilder();
            licenceConfig.AppendLine("TTHIF");
            licenceConfig.AppendLine("G3");
            licenceConfig.AppendLine("1");

            // Each licence outside the three excluded types becomes one line; for example, licence
            // "ABC" with signature "XYZ" is written as "L;ABC;XYZ".
            foreach (var lic in tabel.Licenties.Where(i =>
                i.GetLicType() != "TDS15011" && i.GetLicType() != "TDS15102" && i.GetLicType() != "TDS16120"))
            {
                licenceConfig.Append("L");
                licenceConfig.Append(";");
                licenceConfig.Append(lic.getLicentie());
                licenceConfig.Append(";");
                licenceConfig.AppendLine(lic.getSignature());
            }

            licenceConfig.AppendLine("TTBIF");

            foreach (var lic in tabel.Licenties.Where(i =>
                i.GetLicType() == "TDS15011" || i.GetLicType() == "TDS16120" || i.GetLicType() == "TDS15102"))
                if (lic.GetLicType() != "TDS15240" && lic.GetLicType() != "TDS15200")
                {
                    licenceConfig.Append("L");
                    licenceConfig.Append(";");
                    licenceConfig.Append(lic.getLicentie());
                    licenceConfig.Append(";");
                    licenceConfig.AppendLine(lic.getSignature());
                }

            licenceConfig.AppendLine("TTHIF");
            return licenceConfig.ToString();
        }
    }
}
