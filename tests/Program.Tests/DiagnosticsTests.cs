using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.forms.diagnostics;
using be.cyladex.nbtbase.forms.diagnostics.Components;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using Timer = System.Windows.Forms.Timer;
using Xunit;
using static Program.Tests.CentralUnitTests;

namespace Program.Tests
{
    // The technical view (toolbar button Diagnostics) against the central-unit stand-in, whose
    // installation is the project transmitted to it.
    public class DiagnosticsTests
    {
        // A relay module, a dimmer module and a motor module in the project, transmitted to the
        // unit, which restarts with it.
        private static void TransmitOutputs(FormMain main, ICentraleConnectionManager connection)
        {
            var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
            // On the unit's autobus 1 (the bus the search asks), at 101, 102 and 103.
            foreach (var kind in new[] { Interfaces.MODULE_RELAY_RB_V1_1, Interfaces.UDI_PF_DOUBLE_CHANNEL_DIMMER, Interfaces.MTD_MOTOR_USING_TIMERS })
                manager.AddOutputInterface(manager.CreateOutputInterface((int)kind, manager.DoipTable.Centrales.Values.First()));
            var restarted = false;
            connection.PropertyChanged += (s, e) => restarted |= connection.ConnectionStatus == ConnectionStatus.NOT_CONNECTED;
            Assert.Equal("Transmit completed.", Communicate(main, true));
            WaitFor(() => restarted && connection.ConnectionStatus == ConnectionStatus.RUNNING, 60);
            Assert.Equal(ConnectionStatus.RUNNING, connection.ConnectionStatus);
        }

        private static T[] Devices<T>(FormMain main) => Field<FlowLayoutPanel>(main, "pnlItems").Controls.OfType<T>().ToArray();

        // The technical view opened by its toolbar button for the steps, and closed after them.
        private static void InTheTechnicalView(FormMain main, Action steps)
        {
            var button = Field<ToolStripButton>(main, "tsbDiagnostics1");
            // The view shows the relays once it has read the unit's pages; a read that failed (the
            // button unticked again) is tried again, as a user clicks again.
            for (var i = 0; i < 3 && !button.Checked; i++)
            {
                WaitFor(() => button.Enabled, 60);
                button.PerformClick();
                WaitFor(() => Field<RadioButton>(main, "btnRelais")?.Checked == true || !button.Checked, 60);
            }
            try { steps(); }
            finally { button.PerformClick(); }
        }

        // Answers the dialog of that name while it is open: the step runs at each tick.
        private static IDisposable Answer(string form, Action<Form> step)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var open = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.GetType().Name == form);
                if (open != null) step(open);
            };
            timer.Start();
            return timer;
        }

        // The interface page, opened by its button: it searches all buses of the unit.
        private static DataGridView SearchInterfaces(FormMain main)
        {
            Field<RadioButton>(main, "btnInterfaces").PerformClick();
            return Field<DataGridView>(main, "dtgDiagnostics");
        }

        // The row of the module at that output address on autobus 1, once the search shows it.
        private static DataGridViewRow Row(DataGridView grid, int address, Func<DataGridViewRow, bool> shown = null)
        {
            Func<DataGridViewRow> row = () => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => x.Tag is BusAdres a && a.Autobus == 1 && a.AutobusAddress == address && (shown == null || shown(x)));
            WaitFor(() => row() != null, 60);
            return row() ?? throw new InvalidOperationException("No interface at " + address);
        }

        private static void CellClick(FormMain main, DataGridViewRow row, int column) =>
            typeof(FormMain).GetMethod("dtgDiagnostics_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { row.DataGridView, new DataGridViewCellEventArgs(column, row.Index) });

        private static void Click(Control control, int x) =>
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0) });

        // The unit's relays, dimmers and motors are listed; a relay switched over, a dimmer
        // level set and a motor closed show the state the unit reports back.
        [Fact]
        public void TheTechnicalViewSwitchesTheUnitsOutputs()
        {
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main => Connected(main, connection =>
                {
                    TransmitOutputs(main, connection);
                    InTheTechnicalView(main, () =>
                    {
                        WaitFor(() => Devices<TTRelayDiagDevice>(main).Any(x => x.IsInitialized), 60);
                        var relay = Devices<TTRelayDiagDevice>(main).First();
                        Assert.False(relay.IsOnState);
                        Click(relay, 5);
                        WaitFor(() => relay.IsOnState, 30);
                        Assert.True(relay.IsOnState);

                        // The level sent is the unit's: shown again after it was wiped here.
                        Field<RadioButton>(main, "btnDimmer").PerformClick();
                        var dimmer = Devices<TTDimmerDiagDevice>(main).First();
                        dimmer.Level = 60;
                        typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<Control>(dimmer, "mBar"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                        // Once the unit has taken it: its log tells the level set.
                        var log = unit.Local("/var/log/cyladex/main." + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
                        WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("\"level\": 60"), 30);
                        dimmer.Level = 0;
                        Field<RadioButton>(main, "btnRelais").PerformClick();
                        Field<RadioButton>(main, "btnDimmer").PerformClick();
                        WaitFor(() => dimmer.Level == 60, 30);
                        Assert.Equal(60, dimmer.Level);

                        Field<RadioButton>(main, "btnMotor").PerformClick();
                        var motor = Devices<TTMotorDiagDevice>(main).First();
                        WaitFor(() => Field<string>(motor, "mPosition") == "0%", 30);
                        Click(motor, 10);
                        WaitFor(() => Field<string>(motor, "mPosition") == "100%", 30);
                        Assert.Equal("100%", Field<string>(motor, "mPosition"));
                    });
                }));
        }
            // The search lists the unit's modules with the project's names, their versions
        // and bus voltage; a module's details show the voltage it measures.
        [Fact]
        public void TheInterfaceSearchListsTheUnitsModules()
        {
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main => Connected(main, connection =>
                {
                    TransmitOutputs(main, connection);
                    InTheTechnicalView(main, () =>
                    {
                        var grid = SearchInterfaces(main);
                        var row = Row(grid, 103);
                        Assert.Equal(new object[] { "TDS13526 TDS13526 (1 - 4)", "Upgrade", "23.7 V" }, new[] { row.Cells[1].Value, row.Cells[4].Value, row.Cells[5].Value });
                        Assert.NotNull(Row(grid, 101));

                        InterfaceStatusLine[] details = null;
                        using (Answer("FormErrorDetail", form =>
                        {
                            details = ((System.Collections.IEnumerable)Field<DataGridView>(form, "dtgErrors").DataSource).Cast<InterfaceStatusLine>().ToArray();
                            form.Close();
                        }))
                            CellClick(main, row, 6);
                        Assert.Contains(details, x => x.Description == "AUTOBUS voltage" && x.Value == "23.7 V");
                    });
                }));
        }

        private static Button UpgradeButton(Form form) => Field<OKCancelPanel>(form, "okCancelPanel1").OKButton;

        private static InterfaceStatus Status(Form form) => (InterfaceStatus)form.GetType().GetProperty("Status").GetValue(form);

        // An upgrade cancelled while queued leaves the module as it was; one let run goes to
        // done and the module then runs the unit's application, so upgrading it again finds no
        // part to upgrade.
        [Fact]
        public void AnInterfaceIsUpgradedToTheUnitsApplication()
        {
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main => Connected(main, connection =>
                {
                    TransmitOutputs(main, connection);
                    InTheTechnicalView(main, () =>
                    {
                        var grid = SearchInterfaces(main);
                        var clicks = 0;
                        using (Answer("FormUpgrade", form =>
                        {
                            if (clicks == 0 || clicks == 1 && Status(form).QueuePosition >= 0)
                            {
                                UpgradeButton(form).PerformClick();
                                clicks++;
                            }
                        }))
                            CellClick(main, Row(grid, 101), 4);
                        Assert.Equal(2, clicks);
                        Assert.Equal("Upgrade", Row(grid, 101).Cells[4].Value);

                        // The cancelled part is ticked again; the dialog closes by itself once the
                        // unit reports the upgrade finished, its progress bar full.
                        int? progress = null;
                        var started = false;
                        using (Answer("FormUpgrade", form =>
                        {
                            if (started) return;
                            started = true;
                            Field<CheckBox>(Field<Control>(form, "flpInterfaceUpgradeParts").Controls.OfType<InterfaceUpgradePart>().Single(), "chkInclude").Checked = true;
                            form.FormClosing += (s, e) => progress = Field<ProgressBar>(form, "pgbTotal").Value;
                            UpgradeButton(form).PerformClick();
                        }))
                            CellClick(main, Row(grid, 101), 4);
                        Assert.Equal(100, progress);

                        var search = Field<RadioButton>(main, "btnSearchInterfaces");
                        search.Checked = false;
                        search.Checked = true;
                        var row = Row(grid, 101, x => (string)x.Cells[4].Value == "V3");
                        string message = null;
                        // Clicked once: a click while its message is open would open another.
                        var clicked = false;
                        using (Answer("FormUpgrade", form => { if (clicked) return; clicked = true; UpgradeButton(form).PerformClick(); }))
                        using (Answer("MessageBoxForm", box =>
                        {
                            message = (string)Field<string>(box, "msgbox_text");
                            box.Close();
                            Application.OpenForms.Cast<Form>().Last(x => x.GetType().Name == "FormUpgrade").Close();
                        }))
                            CellClick(main, row, 4);
                        Assert.Equal("Select at least one part to upgrade.", message);
                    });
                }));
        }

        // The monitor shows the unit's live log: here the line it wrote on switching a relay.
        [Fact]
        public void TheMonitorShowsTheUnitsLog()
        {
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main => Connected(main, connection =>
                {
                    TransmitOutputs(main, connection);
                    InTheTechnicalView(main, () =>
                    {
                        WaitFor(() => Devices<TTRelayDiagDevice>(main).Any(x => x.IsInitialized), 60);
                        // The monitor takes the relays off the view: the relay is kept to switch it.
                        var relay = Devices<TTRelayDiagDevice>(main).First();
                        Field<RadioButton>(main, "btnMonitor").PerformClick();
                        var lines = Field<BindingSource>(Field<Control>(main, "logDevice"), "logItemBindingSource");
                        // The real-time window starts five minutes before the main window was made: the
                        // start time is typed, as a user does in a window open longer than that.
                        Field<TextBox>(Field<Control>(main, "logDevice"), "startTime").Text = DateTime.Now.AddMinutes(-1).ToString("HH:mm:ss");
                        Func<LogItem> line = () => lines.Cast<LogItem>().FirstOrDefault(x => x.PropertieColumn1.StartsWith("log:Toggle 1/1/1") && x.PropertieColumn1.Contains("ON"));
                        // The monitor shows lines from the moment it listens: switch until one comes in.
                        for (var i = 0; i < 8 && line() == null; i++)
                        {
                            Click(relay, 5);
                            WaitFor(() => line() != null, 5);
                        }
                        Assert.Contains("\"state\": \"ON\"", line()?.PropertieColumn1);
                        Assert.Equal("component:Outputs", line().PropertieColumn2);
                    });
                }));
        }
    }
}
