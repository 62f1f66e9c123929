using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.userControls;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.albenor.albenor.forms;
using be.cyladex.nbtbase.albenor.albenor.userControls;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    public class AvSoftTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => GuiDialogTests.Field<T>(o, name);

        // Pumps the main window's messages until the condition holds, or 10 s have passed.
        private static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 400 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
            Assert.True(done());
        }

        // New on the AV tab with the IP interface chosen; the device picker that opens for it is
        // answered by the steps given, and the dialogs after it by any answers already running.
        private static FrmALBENOR NewIpInterface(FormMain main, Action<Form> picker)
        {
            main.GetType().GetMethod("tsbIRsoft_Click", Any).Invoke(main, new object[] { main, EventArgs.Empty });
            var panel = Field<FrmALBENOR>(main, "pnlAlbeNor");
            // A dialog that an earlier test closed may have left the main window disabled.
            main.Enabled = true;
            var answered = false;
            using (GuiDialogTests.Answer("FormSelectInterface", f =>
            {
                var tree = Field<TreeView>(f, "trvTypes");
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == 240);
                Field<Button>(f, "btnOk").PerformClick();
            }))
            using (GuiDialogTests.Answer("FrmSelectDevice", f => { picker(f); answered = true; }))
            {
                typeof(FrmALBENOR).GetMethod("btnNew_Click", Any).Invoke(panel, new object[] { null, EventArgs.Empty });
                Pump(() => answered && Application.OpenForms.Cast<Form>().All(f => f == main || !f.Visible));
            }
            return panel;
        }

        // Picks a brand's type in the device picker and confirms it.
        private static void Choose(Form picker, string brand, string type)
        {
            Field<ListView>(picker, "lsvBrandType").Items.Cast<ListViewItem>().First(i => i.Group.Header == brand && i.Text == type).Selected = true;
            Field<OKCancelPanel>(picker, "okCancelPanel1").OKButton.PerformClick();
        }

        // Types a code into the first row of the record form's code list, as a user types it.
        private static DataGridView TypeFirstCode(Form record, string code)
        {
            var grid = (DataGridView)Field<TabControl>(record, "tbcCodes").TabPages[0].Controls[0];
            grid.CurrentCell = grid[2, 0];
            grid.BeginEdit(true);
            grid.EditingControl.Text = code;
            grid.EndEdit();
            return grid;
        }

        // Confirms the interface being edited with the IP address given.
        private static void Confirm(FrmALBENOR panel, string ip)
        {
            Field<TextBox>(Field<InterfaceDefinition>(panel, "interfaceDefinition"), "txtIpAddress").Text = ip;
            typeof(FrmALBENOR).GetMethod("btnOK_Click", Any).Invoke(panel, new object[] { null, EventArgs.Empty });
        }

        // The AV tab lists the AV interfaces and opens one for editing by switching the rows of
        // its table panel, whose row styles come from FrmALBENOR.resx.
        [Fact]
        public void TheAvTabOpensAnInterfaceForEditing()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var av = manager.CreateInputInterface(60, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                manager.AddInputInterface(av);
                var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                main.GetType().GetMethod("tsbIRsoft_Click", flags).Invoke(main, new object[] { main, EventArgs.Empty });
                main.GetType().GetMethod("GotoAlbeNor", flags).Invoke(main, new object[] { av });
                var panel = main.GetType().GetField("pnlAlbeNor", flags).GetValue(main);
                var rows = ((TableLayoutPanel)panel.GetType().GetField("tableLayoutPanel1", flags).GetValue(panel)).RowStyles;
                Assert.Equal(new[] { 0f, 100f }, new[] { rows[0].Height, rows[2].Height });
            });
        }
            // The batch recorder shows the name of the first code to record.
        [Fact]
        public void TheBatchRecorderOpensOnItsFirstCode()
        {
            MainWindow.Run(main =>
            {
                var codes = new CodeCollection("Power", 1);
                codes.AddCodeDescription("PWRON", "AMP");
                codes.AddCodeDescription("PWROFF", "AMP");
                using (var tester = new ucTelnetDisplay())
                using (var form = new FormBatchRecord(tester.Communicator, codes, 0, true, CarrierType.IR))
                    Assert.Equal("PWRON", ((Label)form.GetType().GetField("lblInfo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text);
            });
        }

        // The shipped device database holds the IP players the dedicated drivers name.
        [Fact]
        public void TheShippedDatabaseHoldsTheDriversDevices()
        {
            var saved = SerialLibrary.mSerialBrands;
            SerialLibrary.mSerialBrands = new System.Collections.Generic.SortedList<string, SerialBrand>();
            try
            {
                var file = Path.Combine(Path.GetDirectoryName(typeof(MainWindow).Assembly.Location), "IR-data", "cyladex.irdb");
                new SerialLibrary().ReadIrdbFile(new StreamReader(file), true);
                var drivers = SerialLibrary.mSerialBrands.Values.SelectMany(b => b.mTypes.Values).Select(t => t.mDriver).ToList();
                Assert.Equal(new[] { DedicatedDriver.BOSE, DedicatedDriver.UNCONTROLLED_SOURCE, DedicatedDriver.DENON_HEOS, DedicatedDriver.NUVO_PX, DedicatedDriver.SONOS }, drivers.ToArray());
            }
            finally { SerialLibrary.mSerialBrands = saved; }
        }

        // A feedback code of an IP ASCII device whose sample is a lone carriage return is saved
        // with the device database.
        [Fact]
        public void AFeedbackCodeOfALoneReturnIsSaved()
        {
            var type = new SerialTypeAmplifier("Amp", CarrierType.IP);
            type.mRcvCodes.Add(new SerialReceiveCode("STRING", "CRFB", "AMP", "1", "0", "0", "END", "0", "0", "0", "0", "1", new byte[] { 13 }));
            var brand = new SerialBrand("CrAcme");
            brand.mTypes.Add("Amp", type);
            SerialLibrary.mSerialBrands[brand.mName] = brand;
            try
            {
                var file = new MemoryStream();
                new SerialLibrary().SaveIRDB(file, false, new System.Collections.Generic.SortedList<string, System.Collections.Generic.List<string>> { { brand.mName, new System.Collections.Generic.List<string> { "Amp" } } });
                Assert.Contains("STRING;CRFB;IPASCII;AMP;RCV;", Encoding.UTF8.GetString(file.ToArray()));
            }
            finally { SerialLibrary.mSerialBrands.Remove(brand.mName); }
        }
            // A brand created in the device picker of a new IP interface: the amplifier's typed code
        // is saved in the custom device database, the interface takes the new device and can be
        // confirmed.
        [Fact]
        public void ANewIpInterfaceTakesABrandCreatedInItsPicker()
        {
            var custom = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CYLADEX", "PROSOFT", "custom3.6.irdb");
            var held = File.Exists(custom) ? File.ReadAllText(custom) : null;
            try
            {
                MainWindow.Run(main =>
                {
                    main.NewNBT(SystemType.DOMUS, "House");
                    using (GuiDialogTests.Answer(nameof(FrmNewDevice), f =>
                    {
                        ((FrmNewDevice)f).cmbBrand.Text = "Acme";
                        ((FrmNewDevice)f).txbType.Text = "Amp";
                        Field<OKCancelPanel>(f, "okCancelPanel1").OKButton.PerformClick();
                    }))
                    using (GuiDialogTests.Answer(nameof(FrmRecord), f =>
                    {
                        TypeFirstCode(f, "PWRON");
                        Field<OKCancelPanel>(f, "okCancelPanel1").OKButton.PerformClick();
                    }))
                    {
                        var panel = NewIpInterface(main, f =>
                        {
                            Field<Button>(f, "btnBrandType").PerformClick();
                            Choose(f, "Acme", "Amp");
                        });
                        Assert.Contains("SETUP;Acme;Amp;IPASCII;AMP;", File.ReadAllText(custom));
                        Assert.Contains(";80;87;82;79;78;", File.ReadAllText(custom));
                        Assert.Equal("AV Acme Amp ()", panel.GetSelectedInterface().Name);
                        Assert.True(Field<Button>(panel, "btnOK").Enabled, "OK enabled");
                        Confirm(panel, "127.0.0.1");
                        Assert.True(panel.lsbAudInterfaces.Enabled, "list enabled");
                    }
                });
            }
            finally
            {
                SerialLibrary.mSerialBrands.Remove("Acme");
                if (held != null) File.WriteAllText(custom, held);
            }
        }

        // The serial-over-IP tester connects to the interface's address at the device type's
        // port; once connected, the typed code selected in the list is sent with its button.
        [Fact]
        public void TheIpTesterSendsTheSelectedCode()
        {
            // The serial-over-IP device stand-in (stubs/SerialDevice) records what it receives and answers with it.
            var received = Path.GetTempFileName();
            File.Delete(received);
            using (new StandIn("SerialDevice", "5017 " + received))
                MainWindow.Run(main =>
                {
                    main.NewNBT(SystemType.DOMUS, "House");
                    var ii = ProsoftWorkspaceContext.Current.DoipTableManager.CreateInputInterface(240, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                    ii.BusAddress.IpAddress = "127.0.0.1";
                    var type = new SerialTypeAmplifier("Amp", CarrierType.IP) { IPPortNr = "5017" };
                    var record = new FrmRecord(type, new SerialBrand("Acme"), true, null, ii, null);
                    record.Show();
                    try
                    {
                        var grid = TypeFirstCode(record, "PWRON");
                        grid.CurrentCell = grid[2, 1];
                        grid.CurrentCell = grid[2, 0];
                        var tester = Field<ucTelnetDisplay>(record, "ucTelnetDisplay1");
                        var send = Field<Button>(tester, "sendButton");
                        Pump(() => send.Enabled);
                        send.PerformClick();
                        // The code arrives on the device, and its answer shows in the tester after the code sent.
                        Pump(() => File.Exists(received) && File.ReadAllText(received).Contains("50 57 52 4F 4E"));
                        var console = Field<RichTextBox>(tester, "telnetTextBox");
                        Pump(() => console.Text.Split(new[] { "PWRON" }, StringSplitOptions.None).Length > 2);
                        // The OK that closes the form is shown, not squeezed out by the list.
                        Assert.True(Field<OKCancelPanel>(record, "okCancelPanel1").Height >= ((Button)record.AcceptButton).Bottom);
                        // The port box and the feedback codes' button stand on the IP tab.
                        var tab = Field<TabPage>(record, "tabProtocol");
                        Assert.All(new[] { "txbPortNr", "btnReceiveCodes" }, n => Assert.True(tab.ClientRectangle.Contains(Field<Control>(record, n).Bounds), n));
                    }
                    // OK closes the form and its connection.
                    finally { Field<OKCancelPanel>(record, "okCancelPanel1").OKButton.PerformClick(); }
                });
            File.Delete(received);
        }

        // A device that hangs up leaves the tester not connected: the code can no longer be sent.
        [Fact]
        public void TheIpTesterLetsGoOfADeviceThatHangsUp()
        {
            var received = Path.GetTempFileName();
            File.Delete(received);
            var device = new StandIn("SerialDevice", "5017 " + received);
            try
            {
                MainWindow.Run(main =>
                {
                    main.NewNBT(SystemType.DOMUS, "House");
                    var ii = ProsoftWorkspaceContext.Current.DoipTableManager.CreateInputInterface(240, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                    ii.BusAddress.IpAddress = "127.0.0.1";
                    var type = new SerialTypeAmplifier("Amp", CarrierType.IP) { IPPortNr = "5017" };
                    var record = new FrmRecord(type, new SerialBrand("Acme"), true, null, ii, null);
                    record.Show();
                    try
                    {
                        var grid = TypeFirstCode(record, "PWRON");
                        grid.CurrentCell = grid[2, 1];
                        grid.CurrentCell = grid[2, 0];
                        var tester = Field<ucTelnetDisplay>(record, "ucTelnetDisplay1");
                        var send = Field<Button>(tester, "sendButton");
                        Pump(() => send.Enabled);
                        device.Dispose();
                        device = null;
                        // The status is read without pumping: a tester that keeps reading the closed
                        // connection floods this thread with empty console text.
                        var status = tester.Communicator.GetType().GetProperty("ConnStatus");
                        for (int i = 0; i < 400 && status.GetValue(tester.Communicator).ToString() != "NOT_CONNECTED"; i++)
                            Thread.Sleep(25);
                        Assert.Equal("NOT_CONNECTED", status.GetValue(tester.Communicator).ToString());
                        Pump(() => !send.Enabled);
                    }
                    finally { Field<OKCancelPanel>(record, "okCancelPanel1").OKButton.PerformClick(); }
                });
            }
            finally { device?.Dispose(); }
            File.Delete(received);
        }

        // The ID row of a new IP interface adds an uncontrolled source each time, shown as a source row.
        [Fact]
        public void TheIdRowAddsUncontrolledSources()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                FrmALBENOR panel;
                using (GuiDialogTests.Answer("FrmSonosConfig", f =>
                {
                    Field<TextBox>(f, "txbRoomname").Text = "Hall";
                    Field<OKCancelPanel>(f, "okCancelPanel1").OKButton.PerformClick();
                }))
                    panel = NewIpInterface(main, f => Choose(f, "NUVO", "Player"));
                var id = Field<System.Collections.Generic.SortedList<int, ucAudioOutput>>(panel, "mAudioOutputUserControls")[2];
                for (var i = 0; i < 2; i++)
                    Field<Button>(id, "btnAddDevice").PerformClick();
                Assert.Equal(2, Field<TableLayoutPanel>(id, "tlpSources").Controls.OfType<ucSrcDevice>().Count());
                Confirm(panel, "127.0.0.6");
            });
        }

        // Sonos and Denon players added as new IP interfaces take their driver's room name and
        // come back with the project after it is saved and opened again.
        [Fact]
        public void IpPlayersComeBackWithTheProject()
        {
            MainWindow.Run(main =>
            {
                var file = Path.Combine(Path.GetTempPath(), "av-" + Guid.NewGuid().ToString("N") + ".nbt5");
                main.NewNBT(SystemType.DOMUS, "House");
                using (GuiDialogTests.Answer("FrmSonosConfig", f =>
                {
                    Field<TextBox>(f, "txbRoomname").Text = "Kitchen";
                    Field<OKCancelPanel>(f, "okCancelPanel1").OKButton.PerformClick();
                }))
                    Confirm(NewIpInterface(main, f => Choose(f, "SONOS", "Player")), "127.0.0.5");
                using (GuiDialogTests.Answer("FrmDenonConfig", f =>
                {
                    Field<TextBox>(f, "txbRoomname").Text = "Living";
                    Field<OKCancelPanel>(f, "okCancelPanel1").OKButton.PerformClick();
                }))
                    Confirm(NewIpInterface(main, f => Choose(f, "DENON", "HEOS")), "127.0.0.3");
                var save = (System.Threading.Tasks.Task)typeof(FormMain).GetMethod("SaveNBT", Any).Invoke(main, new object[] { file });
                Pump(() => save.IsCompleted);
                main.NewNBT(SystemType.DOMUS, "Other");

                // The workspace's file reader opens one file a minute: that minute starts anew
                // around this read, so the tests' reads don't wait on each other.
                var reader = Field<object>(ProsoftWorkspaceContext.Current, "_fileReader");
                reader.GetType().GetField("timestamp", Any).SetValue(reader, DateTime.MinValue);
                var open = main.OpenFile(file, true);
                Pump(() => open.IsCompleted);
                reader.GetType().GetField("timestamp", Any).SetValue(reader, DateTime.MinValue);
                var names = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.Select(i => i.Name).OrderBy(n => n);
                Assert.Equal(new[] { "AV DENON HEOS (Living)", "AV SONOS Player (Kitchen)" }, names);
            });
        }

        // An IP interface that takes a device type of the user's comes back with the project after
        // it is saved and opened again.
        [Fact]
        public void AnIpInterfaceWithAUsersTypeComesBackWithTheProject()
        {
            var custom = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CYLADEX", "PROSOFT", "custom3.6.irdb");
            var held = File.Exists(custom) ? File.ReadAllText(custom) : null;
            try
            {
                MainWindow.Run(main =>
                {
                    main.NewNBT(SystemType.DOMUS, "House");
                    using (GuiDialogTests.Answer(nameof(FrmNewDevice), f =>
                    {
                        ((FrmNewDevice)f).cmbBrand.Text = "V84Proj";
                        ((FrmNewDevice)f).txbType.Text = "PJIP";
                        Field<OKCancelPanel>(f, "okCancelPanel1").OKButton.PerformClick();
                    }))
                    using (GuiDialogTests.Answer(nameof(FrmRecord), f =>
                    {
                        TypeFirstCode(f, "PWRON");
                        Field<OKCancelPanel>(f, "okCancelPanel1").OKButton.PerformClick();
                    }))
                        Confirm(NewIpInterface(main, f =>
                        {
                            Field<Button>(f, "btnBrandType").PerformClick();
                            Choose(f, "V84Proj", "PJIP");
                        }), "127.0.0.4");
                    // Opened again in the same session, the project's copy of the new type is the
                    // library's: no question which to keep.
                    var asked = false;
                    using (GuiDialogTests.Answer("FormDuplicateSerialType", f => { asked = true; f.Close(); }))
                        EditingJobTests.SaveAndReopen(main);
                    Assert.Equal(new[] { "AV V84Proj PJIP ()" }, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.Select(i => i.Name));
                    Assert.False(asked, "duplicate-type question");
                });
            }
            finally
            {
                SerialLibrary.mSerialBrands.Remove("V84Proj");
                if (held != null) File.WriteAllText(custom, held);
            }
        }
            // Delete on the AV tab removes the chosen AV interface once its question is answered OK.
        [Fact]
        public void TheAvTabDeletesTheChosenInterface()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                foreach (var kind in new[] { 60, 240 })
                    manager.AddInputInterface(manager.CreateInputInterface(kind, ProsoftWorkspaceContext.Current.ActiveCentralUnit));
                main.GetType().GetMethod("tsbIRsoft_Click", Any).Invoke(main, new object[] { main, EventArgs.Empty });
                var panel = Field<FrmALBENOR>(main, "pnlAlbeNor");
                panel.lsbAudInterfaces.SelectedIndex = 0;
                var deleted = panel.GetSelectedInterface().Name;
                using (GuiDialogTests.Answer("MessageBoxForm", f => f.AcceptButton.PerformClick()))
                    typeof(FrmALBENOR).GetMethod("btnDeleteAv_Click", Any).Invoke(panel, new object[] { null, EventArgs.Empty });
                var left = manager.DoipTable.InputInterfaces.Values.Where(i => i.IsAlbeNorInterface()).Select(i => i.Name).ToList();
                Assert.Single(left);
                Assert.DoesNotContain(deleted, left);
                Assert.Single(panel.lsbAudInterfaces.Items);
            });
        }

        // A feedback code of an IP device, defined from a sample of what the device sends, is kept
        // on the device type.
        [Fact]
        public void AFeedbackCodeIsDefinedFromItsSample()
        {
            MainWindow.Run(main =>
            {
                var type = new SerialTypeAmplifier("Amp", CarrierType.IP);
                using (var record = new FrmRecord(type, new SerialBrand("Acme"), true, null, null))
                using (GuiDialogTests.Answer("FrmReceiveCodes", f =>
                {
                    using (GuiDialogTests.Answer("FrmRcvCodeDetails", d =>
                    {
                        Field<TextBox>(d, "txbSerialCodeName").Text = "PWRFB";
                        Field<TextBox>(d, "txbSampleCode").Text = "PWR1";
                        Field<OKCancelPanel>(d, "pnlOKCancel").OKButton.PerformClick();
                    }))
                        f.GetType().GetMethod("btnNew_Click", Any).Invoke(f, new object[] { null, EventArgs.Empty });
                    f.GetType().GetMethod("btnOK_Click", Any).Invoke(f, new object[] { null, EventArgs.Empty });
                }))
                    typeof(FrmRecord).GetMethod("btnDefineFeedBackCodes_Click", Any).Invoke(record, new object[] { null, EventArgs.Empty });
                Assert.Equal("PWRFB", type.mRcvCodes.Single().GetStringDispName());
            });
        }

        // OK without a code name is refused with a message that asks for one, and the details
        // dialog stays open with what was typed.
        [Fact]
        public void AFeedbackCodeWithoutANameIsRefusedAndKeepsWhatWasTyped()
        {
            MainWindow.Run(main =>
            {
                var type = new SerialTypeAmplifier("Amp", CarrierType.IP);
                string message = null;
                bool open = false;
                string sample = null;
                using (var record = new FrmRecord(type, new SerialBrand("Acme"), true, null, null))
                using (GuiDialogTests.Answer("FrmReceiveCodes", f =>
                {
                    using (GuiDialogTests.Answer("FrmRcvCodeDetails", d =>
                    {
                        Field<TextBox>(d, "txbSampleCode").Text = "PWR1";
                        using (GuiDialogTests.Answer("MessageBoxForm", box =>
                        {
                            message = (string)box.GetType().GetField("msgbox_text", Any).GetValue(box);
                            box.AcceptButton.PerformClick();
                        }))
                            Field<OKCancelPanel>(d, "pnlOKCancel").OKButton.PerformClick();
                        Application.DoEvents();
                        open = d.Visible;
                        sample = Field<TextBox>(d, "txbSampleCode").Text;
                        d.Close();
                    }))
                        f.GetType().GetMethod("btnNew_Click", Any).Invoke(f, new object[] { null, EventArgs.Empty });
                    f.Close();
                }))
                    typeof(FrmRecord).GetMethod("btnDefineFeedBackCodes_Click", Any).Invoke(record, new object[] { null, EventArgs.Empty });
                Assert.Equal("Enter a code name.", message);
                Assert.True(open);
                Assert.Equal("PWR1", sample);
                Assert.Empty(type.mRcvCodes);
            });
        }

        // A power feedback code of an IP ASCII device, read from the texts after a delimiter, is
        // kept on the device type and shows its OFF and ON texts when it is opened again.
        [Fact]
        public void APowerFeedbackCodeKeepsItsOffAndOnTexts()
        {
            MainWindow.Run(main =>
            {
                var type = new SerialTypeAmplifier("Amp", CarrierType.IP);
                string[] shown = null;
                using (var record = new FrmRecord(type, new SerialBrand("Acme"), true, null, null))
                using (GuiDialogTests.Answer("FrmReceiveCodes", f =>
                {
                    using (GuiDialogTests.Answer("FrmRcvCodeDetails", d =>
                    {
                        Field<TextBox>(d, "txbSerialCodeName").Text = "PWRFB";
                        Field<TextBox>(d, "txbSampleCode").Text = "PWR1";
                        Field<TTComboBox>(d, "cmbPwrProtocol").SelectedKey = 2;
                        Field<TextBox>(d, "txbPwrDelim").Text = "R";
                        Field<TextBox>(d, "txbPwrOFFVal").Text = "0";
                        Field<TextBox>(d, "txbPwrONVal").Text = "1";
                        using (GuiDialogTests.Answer("MessageBoxForm", box => box.AcceptButton.PerformClick()))
                            Field<OKCancelPanel>(d, "pnlOKCancel").OKButton.PerformClick();
                    }))
                        f.GetType().GetMethod("btnNew_Click", Any).Invoke(f, new object[] { null, EventArgs.Empty });
                    using (GuiDialogTests.Answer("FrmRcvCodeDetails", d =>
                    {
                        shown = new[] { Field<TextBox>(d, "txbPwrOFFVal").Text, Field<TextBox>(d, "txbPwrONVal").Text };
                        d.Close();
                    }))
                        f.GetType().GetMethod("btnEdit_Click", Any).Invoke(f, new object[] { null, EventArgs.Empty });
                    f.GetType().GetMethod("btnOK_Click", Any).Invoke(f, new object[] { null, EventArgs.Empty });
                }))
                    typeof(FrmRecord).GetMethod("btnDefineFeedBackCodes_Click", Any).Invoke(record, new object[] { null, EventArgs.Empty });
                Assert.NotNull(type.mRcvCodes.Single().GetPwrPart());
                Assert.Equal(new[] { "0", "1" }, shown);
            });
        }

        // A feedback code whose display line 1 is an exact text opens with that text on line 1,
        // and line 2 left empty.
        [Fact]
        public void AFeedbackCodesExactLine1TextShowsOnLine1()
        {
            MainWindow.Run(main =>
            {
                var type = new SerialTypeAmplifier("Amp", CarrierType.IP);
                type.mRcvCodes.Add(new SerialReceiveCode("LINE1", "LINEFB", "AMP", "1", "0", "INDEX", "255", "0", "0", "0", "0", "5", Encoding.ASCII.GetBytes("HELLO")));
                string shown = null;
                using (var record = new FrmRecord(type, new SerialBrand("Acme"), true, null, null))
                using (GuiDialogTests.Answer("FrmReceiveCodes", f =>
                {
                    using (GuiDialogTests.Answer("FrmRcvCodeDetails", d =>
                    {
                        shown = Field<TTComboBox>(d, "cmbLine1Protocol").SelectedKey + "|" + Field<TextBox>(d, "txbLine1CharsDisplayed").Text + "|" + Field<TextBox>(d, "txbLine2CharsDisplayed").Text;
                        d.Close();
                    }))
                        f.GetType().GetMethod("btnEdit_Click", Any).Invoke(f, new object[] { null, EventArgs.Empty });
                    f.Close();
                }))
                    typeof(FrmRecord).GetMethod("btnDefineFeedBackCodes_Click", Any).Invoke(record, new object[] { null, EventArgs.Empty });
                Assert.Equal("5|HELLO|", shown);
            });
        }
    }
}
