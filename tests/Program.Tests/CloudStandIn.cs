/*
 * Starts a separate dotnet process that runs Cloud.dll with one user account, and waits until its
 * console output reports that it is listening. Call then sends HTTP requests to it with Basic
 * authentication and parses each reply as JSON. Dispose ends the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Program.Tests
{
    // The cloud stand-in (stubs/Cloud, built by tests/run) at the address App.config gives the
    // program, with one account; stopped by its id when the test is done.
    internal sealed class CloudStandIn : IDisposable
    {
        public const string Url = "http://127.0.0.1:8080/";
        public const string Email = "si@example.com";
        public const string Password = "secret";

        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();

        public CloudStandIn()
        {
            // Goes five directory levels up from the folder of the test assembly to reach the root
            // that holds stubs.
            var root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(CloudStandIn).Assembly.Location), "..", "..", "..", "..", ".."));
            // The --user argument joins the email, the password and two further fields with
            // colons.
            process = new Process
            {
                StartInfo = new ProcessStartInfo("dotnet", $"\"{Path.Combine(root, "stubs", "Cloud", "bin", "Debug", "net10.0", "Cloud.dll")}\" --user {Email}:{Password}:Ida:Integrator")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                },
            };
            // The handlers run on other threads, so both output streams append to one buffer under
            // a lock.
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // Polls every 100 ms for up to 300 tries, about 30 seconds, and gives up at once if
            // the process exits.
            for (var i = 0; !Output.Contains("listening on"); i++)
            {
                if (process.HasExited || i == 300)
                    throw new InvalidOperationException("The cloud stand-in did not start: " + Output);
                Thread.Sleep(100);
            }
        }

        public string Output { get { lock (output) return output.ToString(); } }

        // A call of the test's own, as the account (a GET) or to the stand-in's own routes.
        public JToken Call(string method, string path, string json = null)
        {
            // Url already ends with a slash, so path should not start with one.
            var request = (HttpWebRequest)WebRequest.Create(Url + path);
            request.Method = method;
            // Sends the Basic header on the first request instead of waiting for a challenge.
            request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Email + ":" + Password));
            if (json != null)
            {
                request.ContentType = "application/json";
                using (var body = new StreamWriter(request.GetRequestStream()))
                    body.Write(json);
            }
            // A reply that is not valid JSON makes JToken.Parse throw.
            try
            {
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                    return JToken.Parse(reader.ReadToEnd());
            }
            catch (WebException e) when (e.Response is HttpWebResponse failed && failed.StatusCode == HttpStatusCode.NotFound)
            {
                // Only a 404 turns into null; any other WebException reaches the caller.
                return null;
            }
        }

        public void Dispose()
        {
            // Kill is skipped if the process already exited, and the wait is capped at 10 seconds.
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit(10000);
            process.Dispose();
        }
    }
}
