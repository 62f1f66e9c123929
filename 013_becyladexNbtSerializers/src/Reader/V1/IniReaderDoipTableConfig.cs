/*
 * Validates the header of a general configuration table whose items the base class reads as plain
 * objects, with the service dependencies passed straight through. The checks match the clock table
 * reader's and add one more: a version below 1 is rejected. Each failed check logs a warning
 * naming the failure and then throws.
 */
using System;
using System.Linq;
using System.Reactive.Subjects;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.NbtSerializers.Reader.V1
{
    public class IniReaderDoipTableConfig : IniReaderDoipConfigBase<object>
    {
        public IniReaderDoipTableConfig(int totalFooterLines, ITdsInterfaceService interfaceService,
            ICurveTypeService curveTypeService, IHeatingSystemTypeService heatingSystemTypeService,
            ICoolingSystemTypeService coolingSystemTypeService, IVentingSystemTypeService ventingSystemTypeService,
            IDryingSystemTypeService dryingSystemTypeService) : base(totalFooterLines, interfaceService,
            curveTypeService, heatingSystemTypeService, coolingSystemTypeService, ventingSystemTypeService,
            dryingSystemTypeService)
        {
        }

        protected override HeaderInfo parseHeader(string[] entries)
        {
            if (!entries.Any())
            {
                _innerLogStream.OnNext(new LogEntry(Origin.FILE, "Read doip Config", "IniReaderDoipConfig",
                    "Unable to read doip configuration because configuration is empty", LogLevel.WARNING));
                throw new Exception("Invalid Header");
            }

            if (!entries.First().StartsWith("TTHIF"))
            {
                _innerLogStream.OnNext(new LogEntry(Origin.FILE, "Read doip Config", "IniReaderDoipConfig",
                    "Unable to read doip configuration because missing start header", LogLevel.WARNING));
                throw new Exception("Invalid Header");
            }

            if (!entries.Last().StartsWith("TTHIF"))
            {
                _innerLogStream.OnNext(new LogEntry(Origin.FILE, "Read doip Config", "IniReaderDoipConfig",
                    "Unable to read doip configuration because missing terminator", LogLevel.WARNING));
                throw new Exception("Invalid Header");
            }

            // entries[1] is the second line, and it must start with G3.
            if (!entries[1].StartsWith("G3"))
            {
                _innerLogStream.OnNext(new LogEntry(Origin.FILE, "Read doip Config", "IniReaderDoipConfig",
                    "Unable to read doip configuration because wrong project type", LogLevel.WARNING));
                throw new Exception("Invalid Header");
            }

            // A non-numeric version line throws FormatException here, before any warning is
            // logged.
            var version = int.Parse(entries[2]);
            // Every version of 1 or above is accepted. For example, "0" and "-2" are rejected and
            // "7" passes.
            if (version < 1)
            {
                _innerLogStream.OnNext(new LogEntry(Origin.FILE, "Read doip Config", "IniReaderDoipConfig",
                    "Unable to read doip configuration because wrong version", LogLevel.WARNING));
                throw new Exception("Invalid version");
            }

            // No id line is parsed. The first value is fixed at 1 and the second at 3, and the
            // parsed version is passed through as the third.
            return new HeaderInfo(1, 3, version);
        }
    }
}
