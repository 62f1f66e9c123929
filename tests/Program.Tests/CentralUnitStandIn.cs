using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Program.Tests
{
    // The central-unit stand-in (stubs/CentralUnit, built by tests/run) started for one test on a
    // root folder of its own, at 127.0.0.1 or at the unit's end of the veth pair that tests/run
    // makes (10.55.0.1, where it also answers the search); it is stopped by its process id.
    internal sealed class CentralUnitStandIn : IDisposable
    {
        public const int Port = 55955;
        public readonly string Root = Path.Combine(Path.GetTempPath(), "cu-" + Guid.NewGuid().ToString("N"));
        private readonly Process process;

        public const string VethAddress = "10.55.0.1";

        public CentralUnitStandIn(string options = "", string address = "127.0.0.1")
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs", "CentralUnit")))
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            var program = Path.Combine(folder, "stubs", "CentralUnit", "bin", "Debug", "net8.0", "CentralUnit.dll");
            process = Process.Start(new ProcessStartInfo("dotnet", $"\"{program}\" --root \"{Root}\" --address {address} {options}") { UseShellExecute = false });
            for (int i = 0; !Listening(address, Port); i++)
            {
                if (i == 300 || process.HasExited) throw new InvalidOperationException("The central-unit stand-in did not start");
                Thread.Sleep(100);
            }
        }

        public string Local(string path) => Path.Combine(Root, path.TrimStart('/'));

        private static bool Listening(string address, int port)
        {
            try { using (new TcpClient(address, port)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
        }
    }
}
