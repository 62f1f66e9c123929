/*
 * Tests DaliDeviceDiscoverer.GetDaliDeviceInfos against a fake IDaliCommunicationService. The fake
 * returns its configured interface list, reports an interface as connected when its bus address is
 * in a set, and can be made to throw while listing. Its session and message methods throw
 * NotSupportedException. One test checks the fields of each result; the other checks that a
 * failing unit is left out while the rest are still listed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using be.cyladex.communication.Interfaces;
using be.cyladex.dalitable.prototcol.Discoverer;
using be.cyladex.nbtbase.doip;
using Xunit;

namespace Program.Tests
{
    public class DaliDeviceDiscovererTests
    {
        // A central unit with DALI interfaces on the AutoBus; the ones in 'connected' answer.
        private sealed class CentralUnit : IDaliCommunicationService
        {
            public IList<InterfaceInfo> Interfaces = new List<InterfaceInfo>();
            public HashSet<BusAdres> Connected = new HashSet<BusAdres>();
            public bool Fails;

            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
            public Status Status { get; set; }

            public Task<IList<InterfaceInfo>> GetInterfaceInfosAsync()
            {
                // Throws before any Task is returned, so the discoverer meets the failure at call
                // time rather than through a faulted task.
                if (Fails) throw new InvalidOperationException("central unit unreachable");
                return Task.FromResult(Interfaces);
            }

            public Task<bool> IsInterfaceConnected(BusAdres busAdres) => Task.FromResult(Connected.Contains(busAdres));
            public Task StartSessionAsync(BusAdres busAdres) => throw new NotSupportedException();
            public Task StopSessionAsync(BusAdres busAdres) => throw new NotSupportedException();
            public Task SendDaliMessageAsync(BusAdres busAdres, byte daliAddress, byte daliCommand) => throw new NotSupportedException();
            public Task<Tuple<DaliResponseCode, byte>> SendDaliMessageWithResponseAsync(BusAdres busAdres, byte daliAddress, byte daliCommand) => throw new NotSupportedException();
        }

        [Fact]
        public void ListsTheDaliInterfacesOfEachCentralUnit()
        {
            var first = new BusAdres(1, 2, 3);
            var second = new BusAdres(1, 4, 5);
            var cu = new CentralUnit();
            cu.Interfaces.Add(new InterfaceInfo { BusAdres = first, TdsNumber = 13621 });
            cu.Interfaces.Add(new InterfaceInfo { BusAdres = second, TdsNumber = 13621 });
            cu.Connected.Add(first);

            // The using block disposes the discoverer after the checks.
            using (var discoverer = new DaliDeviceDiscoverer(new List<IDaliCommunicationService> { cu }, IntPtr.Zero))
            {
                var infos = discoverer.GetDaliDeviceInfos().Cast<AutoBusDeviceInfo>().ToList();

                // Results follow the order of the Interfaces list, and the second interface is
                // listed even though it is not connected.
                Assert.Equal(new[] { first, second }, infos.Select(x => x.InterfaceInfo.BusAdres));
                // IsAlive mirrors the Connected set: first was added, second was not.
                Assert.Equal(new[] { true, false }, infos.Select(x => x.IsAlive));
                Assert.All(infos, x => Assert.Same(cu, x.ConnectionService));
                // A TdsNumber of 13621 comes out as DaliDeviceType.TDS13621.
                Assert.All(infos, x => Assert.Equal(DaliDeviceType.TDS13621, x.DeviceType));
            }
        }

        [Fact]
        public void LeavesOutACentralUnitThatFails()
        {
            var ok = new CentralUnit();
            ok.Interfaces.Add(new InterfaceInfo { BusAdres = new BusAdres(2, 1, 1), TdsNumber = 13621 });
            var failing = new CentralUnit { Fails = true };

            // The failing unit comes first, so the test shows that its failure does not stop the
            // next unit from being read.
            using (var discoverer = new DaliDeviceDiscoverer(new List<IDaliCommunicationService> { failing, ok }, IntPtr.Zero))
            {
                // Exactly one info comes back, so the failing unit contributes nothing.
                var info = Assert.Single(discoverer.GetDaliDeviceInfos());
                Assert.Same(ok, ((AutoBusDeviceInfo)info).ConnectionService);
            }
        }
    }
}
