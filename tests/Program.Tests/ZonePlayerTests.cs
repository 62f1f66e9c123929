using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Program.Tests
{
    public class ZonePlayerTests
    {
        // AV-Soft's IP device discovery (FrmUPnPDiscovery, as ucIP shows it) lists the zone player
        // that answers its search, and OK returns that player's address, port and UUID for ucIP to
        // add. The search skips loopback, so the dialog (tests/UPnPSearch) and the player each run
        // in a network namespace of their own, joined by a veth pair this test makes.
        [Fact]
        public void TheSearchListsTheZonePlayer()
        {
            var id = Process.GetCurrentProcess().Id;
            string program = "zs" + id, player = "zp" + id, uuid = Guid.NewGuid().ToString();
            var root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ZonePlayerTests).Assembly.Location), "../../../../.."));
            try
            {
                foreach (var command in new[]
                {
                    $"netns add {program}", $"netns add {player}",
                    $"link add zv{id}a netns {program} type veth peer name zv{id}b netns {player}",
                    $"-n {program} addr add 10.31.0.1/24 dev zv{id}a", $"-n {player} addr add 10.31.0.2/24 dev zv{id}b",
                    $"-n {program} link set lo up", $"-n {player} link set lo up",
                    $"-n {program} link set zv{id}a up", $"-n {player} link set zv{id}b up",
                })
                    Ip(command);
                using (new StandIn("ZonePlayer", "10.31.0.2 " + uuid + " 1400", "ip netns exec " + player))
                using (var search = Process.Start(new ProcessStartInfo("ip", $"netns exec {program} mono {root}/tests/UPnPSearch/bin/Debug/net48/UPnPSearch.exe")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                }))
                {
                    var output = search.StandardOutput.ReadToEndAsync();
                    if (!search.WaitForExit(60000)) search.Kill();
                    var lines = output.Result.Split('\n').Select(line => line.Trim()).ToList();
                    Assert.Contains("listed: 10.31.0.2", lines);
                    Assert.Contains("OK 10.31.0.2:1400 " + uuid, lines);
                }
            }
            finally
            {
                Ip($"netns del {program}", false);
                Ip($"netns del {player}", false);
            }
        }

        private static void Ip(string arguments, bool check = true)
        {
            using (var ip = Process.Start(new ProcessStartInfo("ip", arguments) { UseShellExecute = false, RedirectStandardError = true }))
            {
                var error = ip.StandardError.ReadToEnd();
                ip.WaitForExit();
                if (check && ip.ExitCode != 0) throw new InvalidOperationException("ip " + arguments + ": " + error);
            }
        }
    }
}
