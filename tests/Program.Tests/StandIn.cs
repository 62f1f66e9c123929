using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Program.Tests
{
    // A stand-in under stubs/ run under Mono for one test: started with its arguments (behind a
    // command such as "ip netns exec NS" where given), waited for, and ended by its id.
    internal sealed class StandIn : IDisposable
    {
        private readonly Process process;

        public StandIn(string name, string arguments, string prefix = null)
        {
            var root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(StandIn).Assembly.Location), "../../../../.."));
            var exe = Path.Combine(root, "stubs", name, "bin/Debug/net48", name + ".exe");
            var command = (prefix == null ? "" : prefix + " ") + "mono " + exe + " " + arguments;
            process = Process.Start(new ProcessStartInfo(command.Split(' ')[0], command.Substring(command.IndexOf(' ') + 1))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // It prints a line once it listens.
            var ready = new ManualResetEvent(false);
            process.OutputDataReceived += (s, e) => ready.Set();
            process.BeginOutputReadLine();
            if (!ready.WaitOne(10000) || process.HasExited)
            {
                Dispose();
                throw new InvalidOperationException(name + " did not start");
            }
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit(5000);
            process.Dispose();
        }
    }
}
