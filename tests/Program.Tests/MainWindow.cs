using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: Xunit.TestFramework("Program.Tests.EndingTestFramework", "Program.Tests")]

namespace Program.Tests
{
    // The program runs one main window for its whole life, on one UI thread: it stays subscribed to
    // the workspace's broadcasts and answers their requests on that thread. The tests share one,
    // started as Program.Main starts it (a workspace first, then the main window), and run their
    // steps on its thread.
    internal static class MainWindow
    {
        private static FormMain main;
        private static SynchronizationContext context;

        public static void Run(Action<FormMain> steps)
        {
            if (main == null)
            {
                var ready = new ManualResetEvent(false);
                var ui = new Thread(() =>
                {
                    var program = typeof(FormMain).Assembly;
                    var key = (string)program.GetType("be.cyladex.prosoft.Properties.Resources")
                        .GetProperty("G3_doip_prosoft_private_key", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                        .GetValue(null);
                    var startupPath = Path.GetDirectoryName(program.Location);
                    // Program.Main passes the program's own name and version (Application.ProductName, ProductVersion:
                    // the assembly's informational version).
                    WorkspaceFactory.CreateNewWorkspaceContext("PROSOFT", startupPath, () => key, program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, true);
                    main = new FormMain();
                    // Mono's Windows Forms context posts through one control made on the first thread
                    // that made a form, which may be an earlier test's; the main window takes this
                    // thread's context when it loads.
                    var pump = new Control();
                    pump.CreateControl();
                    // The same holds for the context a control installs when it is made on this
                    // thread: its posts go through that one control, so they are pointed here.
                    typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, pump);
                    context = new UiContext(pump);
                    SynchronizationContext.SetSynchronizationContext(context);
                    main.Show();
                    ready.Set();
                    // When the runner ends, Mono aborts this thread wherever it is; an abort caught in a
                    // window procedure would otherwise exit the application, whose closing asks to save
                    // the open project and waits for an answer that never comes.
                    Application.ThreadException += (s, e) => { if (!(e.Exception is ThreadAbortException)) Application.Exit(); };
                    Application.Run();
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.IsBackground = true;
                ui.Start();
                ready.WaitOne();
            }
            Exception error = null;
            string leftOpen = null;
            main.Invoke((Action)(() =>
            {
                SynchronizationContext.SetSynchronizationContext(context);
                // Each test starts with the main window enabled: under Mono a dialog closed from inside its
                // own modal loop can leave its owner disabled (seen once in three full runs after the Central
                // units dialog's OK), which would otherwise fail every later test that reads it.
                main.Enabled = true;
                // A modal dialog that no step answers would wait for a click forever: after three minutes
                // it is closed and the test fails with its text (a transmit to two units keeps its
                // progress dialog open for about a minute).
                var watchdog = new System.Windows.Forms.Timer { Interval = 1000 };
                var opened = new System.Collections.Generic.Dictionary<Form, DateTime>();
                watchdog.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible && f.Modal).ToList())
                    {
                        if (!opened.ContainsKey(form)) opened[form] = DateTime.Now;
                        if (DateTime.Now - opened[form] < TimeSpan.FromMinutes(3)) continue;
                        var message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
                        leftOpen += form.GetType().Name + " \"" + form.Text + "\" " + message + Environment.NewLine;
                        form.Close();
                    }
                };
                watchdog.Start();
                try { steps(main); }
                catch (Exception e) { error = e; }
                finally { watchdog.Dispose(); }
            }));
            if (leftOpen != null) throw new TimeoutException("Left open: " + leftOpen);
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    
        // After the last test: a connection a test left open (only the next project change
        // disposes one) keeps its gateway, which reconnects on its own; a channel opened after gRPC's
        // exit hook had shut the channels kept Grpc.Core's completion-queue threads, and the runner
        // stayed alive after its summary. The connections are ended on the window's thread first.
        internal static void End()
        {
            if (main == null) return;
            main.Invoke((Action)EndConnections);
        }

        // Stops and disposes the domain's central-unit connections, then shuts gRPC's channels until it
        // holds none (a gateway that was reconnecting can open one while they shut), so no
        // completion-queue thread outlives the domain's last test.
        internal static void EndConnections()
        {
            foreach (var connection in ProsoftWorkspaceContext.Current.GetCentralConnectionServices())
            {
                connection.StopAsync();
                connection.Dispose();
            }
            var references = typeof(Grpc.Core.GrpcEnvironment).GetMethod("GetRefCount", BindingFlags.Static | BindingFlags.NonPublic);
            CentralUnitTests.WaitFor(() =>
            {
                var channels = Grpc.Core.GrpcEnvironment.ShutdownChannelsAsync();
                CentralUnitTests.WaitFor(() => channels.IsCompleted);
                return (int)references.Invoke(null, null) == 0;
            });
        }

        private class UiContext : SynchronizationContext
        {
            private readonly Control pump;

            public UiContext(Control pump) { this.pump = pump; }

            public override void Post(SendOrPostCallback d, object state) => pump.BeginInvoke(d, state);

            public override void Send(SendOrPostCallback d, object state) => pump.Invoke(d, state);
        }
    }

    // The tests' framework: xunit's own, whose assembly runner ends the shared main window's
    // connections (MainWindow.End) before the assembly finishes.
    public class EndingTestFramework : XunitTestFramework
    {
        public EndingTestFramework(IMessageSink sink) : base(sink) { }

        protected override ITestFrameworkExecutor CreateExecutor(AssemblyName assembly) =>
            new Executor(assembly, SourceInformationProvider, DiagnosticMessageSink);

        private class Executor : XunitTestFrameworkExecutor
        {
            public Executor(AssemblyName assembly, ISourceInformationProvider source, IMessageSink sink) : base(assembly, source, sink) { }

            protected override async void RunTestCases(IEnumerable<IXunitTestCase> testCases, IMessageSink sink, ITestFrameworkExecutionOptions options)
            {
                using (var runner = new Runner(TestAssembly, testCases, DiagnosticMessageSink, sink, options))
                    await runner.RunAsync();
            }
        }

        private class Runner : XunitTestAssemblyRunner
        {
            public Runner(ITestAssembly assembly, IEnumerable<IXunitTestCase> testCases, IMessageSink diagnostics, IMessageSink sink, ITestFrameworkExecutionOptions options)
                : base(assembly, testCases, diagnostics, sink, options) { }

            protected override Task BeforeTestAssemblyFinishedAsync()
            {
                Aggregator.Run(MainWindow.End);
                return base.BeforeTestAssemblyFinishedAsync();
            }
        }
    }
}
