using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace Program.Tests
{
    // The SSH relay stand-in (stubs/Relay, built by tests/run) on 127.0.0.1:22 for one test, with
    // the account App.config names; it registers its host key with the cloud stand-in, so it starts
    // after that one. It is stopped by its process id.
    internal sealed class RelayStandIn : IDisposable
    {
        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();

        public RelayStandIn()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs", "Relay")))
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            var program = Path.Combine(folder, "stubs", "Relay", "bin", "Debug", "net8.0", "Relay.dll");
            process = new Process { StartInfo = new ProcessStartInfo("dotnet", $"\"{program}\" --user relay --password relay") { UseShellExecute = false, RedirectStandardOutput = true } };
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            for (int i = 0; !Output.Contains("listening"); i++)
            {
                if (i == 300 || process.HasExited) throw new InvalidOperationException("The relay stand-in did not start: " + Output);
                Thread.Sleep(100);
            }
        }

        private string Output { get { lock (output) return output.ToString(); } }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
        }
    }
}
