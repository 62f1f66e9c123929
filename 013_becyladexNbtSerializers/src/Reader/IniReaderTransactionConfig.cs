/*
 * Puts an IniReaderDoipConfigBase behind the transaction-reader, log-provider and disposable
 * interfaces. It holds one nested DummyIniReaderDoipConfig and forwards every call to it. The
 * constructor hands its six services to that instance. ApplyDoipObjects passes the configuration
 * text and list to GetDoipObjects, LogStream exposes the inner stream, and Dispose disposes the
 * inner object.
 */
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using System;
using System.Collections.Generic;


namespace be.cyladex.NbtSerializers.Reader
{
    public class IniReaderTransactionConfig<T> : IDoipTransactionReader<T>, ILogProvider, IDisposable where T : class
    {
        private IniReaderDoipConfigBase<T> _inner;

        public IObservable<LogEntry> LogStream => _inner.LogStream;

        public IniReaderTransactionConfig(ITdsInterfaceService interfaceService, ICurveTypeService curveTypeService, IHeatingSystemTypeService heatingSystemTypeService, ICoolingSystemTypeService coolingSystemTypeService, IVentingSystemTypeService ventingSystemTypeService, IDryingSystemTypeService dryingSystemTypeService)
        {
            // The inner reader is created only here and serves every other member, so calls made
            // after Dispose still reach the same disposed instance.
            _inner = new DummyIniReaderDoipConfig<T>(interfaceService, curveTypeService, heatingSystemTypeService, coolingSystemTypeService, ventingSystemTypeService, dryingSystemTypeService);
        }

        public void ApplyDoipObjects(string configuration, List<T> currentList)
        {
            _inner.GetDoipObjects(configuration, currentList);
        }

        public void Dispose()
        {
            _inner.Dispose();
        }

        public class DummyIniReaderDoipConfig<T1> : IniReaderDoipConfigBase<T1> where T1 : class
        {
            /// <summary>
            /// Passes 0 as the first base-constructor argument, ahead of the six services.
            /// </summary>
            public DummyIniReaderDoipConfig(ITdsInterfaceService interfaceService, ICurveTypeService curveTypeService, IHeatingSystemTypeService heatingSystemTypeService, ICoolingSystemTypeService coolingSystemTypeService, IVentingSystemTypeService ventingSystemTypeService, IDryingSystemTypeService dryingSystemTypeService) : base(0, interfaceService, curveTypeService, heatingSystemTypeService, coolingSystemTypeService, ventingSystemTypeService, dryingSystemTypeService)
            {
            }

            /// <summary>
            /// Ignores the entries and returns 0 for id, header line count and version.
            /// </summary>
            protected override HeaderInfo parseHeader(string[] entries)
            {
                return new HeaderInfo(0, 0, 0);
            }
        }
    }
}
