/*
 * Builds small YAML metadata texts that describe a configuration file, with one "key: value" pair
 * per line. The two GetMetadata overloads differ in the address type: a BusAdres is written under
 * busAddress and a TTAdres under componentAddress, each as its GetHashCode value. Only the
 * BusAdres form adds a last-edited timestamp. Dispose completes the log subject, which ends
 * LogStream for its subscribers.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.NbtSerializers.Writer;

namespace be.cyladex.NbtSerialization.Writer.V1
{
    public sealed class YamlMetadataWriter : IYamlMetadataWriter
    {
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();

        
        public IObservable<LogEntry> LogStream => innerLogStream;

        
        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }
        
        public string GetMetadata(string name,BusAdres busAdres, int tdsNumber, string configFileName, List<string> additionalFilesNames = null)
        {
            return getYaml(name,busAdres, tdsNumber, configFileName, additionalFilesNames);
        }
        
        public string GetMetadata(string name, TTAdres ttAdres, int tdsNumber, string configFileName, List<string> additionalFilesNames = null)
        {
            return getYaml(name,ttAdres, tdsNumber, configFileName, additionalFilesNames);
        }

        /// <summary>
        /// Example: name Hall, an address hashing to 42, tds 1, config hall.xml and extra files
        /// a.png and b.png. This gives the lines busAddress: 42, name: Hall, tds: 1,
        /// configFileName: hall.xml and the timestamp, then additionalFiles: [a.png,b.png] and a
        /// final newline.
        /// </summary>
        private string getYaml(string name,BusAdres busAdres, int tdsNumber, string configFileName, List<string> additionalFilesNames)
        {
            var yaml = new StringBuilder(500);
            yaml.Append("busAddress");
            yaml.Append(": ");
            // Values are appended as they are, without quoting or escaping.
            yaml.AppendLine(busAdres.GetHashCode().ToString());
            
            yaml.Append("name");
            yaml.Append(": ");
            yaml.AppendLine(name);
            
            yaml.Append("tds");
            yaml.Append(": ");
            yaml.AppendLine(tdsNumber.ToString());
            
            yaml.Append("configFileName");
            yaml.Append(": ");
            yaml.AppendLine(configFileName);
            
            yaml.Append("lastEditedSinceEpochInMilliseconds");
            yaml.Append(": ");
            // Stamped with the current time as Unix milliseconds, so two calls with the same input
            // give different text.
            yaml.AppendLine(DateTimeOffset.Now.ToUnixTimeMilliseconds().ToString());

            // A null or empty list leaves the key out entirely. Otherwise the names are joined
            // with commas and no spaces into a flow sequence.
            if (additionalFilesNames != null && additionalFilesNames.Count > 0)
            {
                yaml.Append("additionalFiles");
                yaml.Append(": ");
                yaml.Append("[");
                yaml.Append(string.Join(",",additionalFilesNames));
                yaml.Append("]");
            }
            
             // Ends the additionalFiles line. When that key was left out, this adds an empty line
             // instead, because the previous line already ended.
             yaml.AppendLine();
             return yaml.ToString();
        }
        
        private string getYaml(string name,TTAdres ttAdres, int tdsNumber, string configFileName, List<string> additionalFilesNames)
        {
            var yaml = new StringBuilder(500);
            yaml.Append("componentAddress");
            yaml.Append(": ");
            yaml.AppendLine(ttAdres.GetHashCode().ToString());
            
            yaml.Append("name");
            yaml.Append(": ");
            yaml.AppendLine(name);
            
            yaml.Append("tds");
            yaml.Append(": ");
            yaml.AppendLine(tdsNumber.ToString());
            
            yaml.Append("configFileName");
            yaml.Append(": ");
            yaml.AppendLine(configFileName);

            if (additionalFilesNames != null && additionalFilesNames.Count > 0)
            {
                yaml.Append("additionalFiles");
                yaml.Append(": ");
                yaml.Append("[");
                yaml.Append(string.Join(",",additionalFilesNames));
                yaml.Append("]");
            }
            
            yaml.AppendLine();
            
            return yaml.ToString();
        }
    }
}
