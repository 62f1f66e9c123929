/*
 * Tests FrmRecord, the AV tab's IR record dialog, against a CentralUnitStandIn, judging learned,
 * batch-learned, pasted and tested codes by the lines the unit writes under /cyladex/ir.
 * InTheRecordDialog connects the main window and can first transmit a project that holds an IR
 * interface for the new device type. It then opens the dialog with the port list from the AlbeNor
 * panel and waits for its load before running the test's steps. Prompts raised by the handlers are
 * answered by timers, and the unit's files are read once each handler returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.albenor.albenor.communication;
using be.cyladex.nbtbase.albenor.albenor.forms;
using be.cyladex.nbtbase.albenor.albenor.userControls;
using be.cyladex.connection;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.WorkspaceContext;
using Cyladex.Doip.Connection;
using Timer = System.Windows.Forms.Timer;
using Xunit;

namespace Program.Tests
{
    // Learning and testing IR codes of a device type in the AV tab's record dialog, through the IR
    // interface module of the central-unit stand-in.
    public class IrLearningTests
    {
        /// <summary>
        /// Members looked up with these flags must be non-public instance members; otherwise the
        /// lookup returns null and the call throws.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Uppercase hex with no separators, so bytes 0x03, 0x84 give "0384", the form the unit's
        /// lines are compared in.
        /// </summary>
        private static string Hex(byte[] bytes) => BitConverter.ToString(bytes).Replace("-", "");

        /// <summary>
        /// A file not yet written reads as no lines instead of throwing, so waits and counts can
        /// poll it.
        /// </summary>
        private static string[] Lines(CentralUnitStandIn unit, string path) =>
            File.Exists(unit.Local(path)) ? File.ReadAllLines(unit.Local(path)) : new string[0];

        // The record dialog of a new IR device type, opened with the AV tab's connections to the
        // project's unit at the stand-in, once its load has ended (the unit's IR interface chosen,
        // the codes' grids filled). Transmitted first, the project has the unit's IR interface
        // (TDS14065AV, bus 1, address 10) with that type as its device.
        private static void InTheRecordDialog(Action<SerialType, FrmRecord, ucTestIR, CentralUnitStandIn> steps, bool transmitted = false)
        {
            // The unit is disposed only after the main window's run has ended.
            using (var unit = new CentralUnitStandIn())
                MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
                {
                    // The type is added under its own name to a brand made for this test, and the
                    // dialog is given both.
                    var type = new SerialTypeOther("Remote", CarrierType.IR);
                    var brand = new SerialBrand("Learned");
                    brand.mTypes.Add(type.mName, type);
                    if (transmitted)
                    {
                        // The brand is in the library only during the transmit; the finally
                        // removes it even if the transmit fails.
                        SerialLibrary.mSerialBrands[brand.mName] = brand;
                        var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                        // Kind 60 is cast to IR_Cookie_AV, and the cast throws for any other
                        // class; it is placed on the table's first central unit.
                        var ir = (IR_Cookie_AV)manager.CreateInputInterface(60, manager.DoipTable.Centrales.Values.First());
                        ir.BusAddress = new BusAdres(1, 1, 10);
                        // The type becomes a device on the interface's first output, so the
                        // transmitted IR table names it.
                        ir.IRtable.mOutputs[0].mDevices.Add(new TTSerialDevice(brand.mName, type.mName));
                        manager.AddInputInterface(ir);
                        var restarted = false;
                        // Set once the connection is seen NOT_CONNECTED and never cleared, so the
                        // wait below needs a drop followed by RUNNING again.
                        connection.PropertyChanged += (s, e) => restarted |= connection.ConnectionStatus == ConnectionStatus.NOT_CONNECTED;
                        try { Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true)); }
                        finally { SerialLibrary.mSerialBrands.Remove(brand.mName); }
                        CentralUnitTests.WaitFor(() => restarted && connection.ConnectionStatus == ConnectionStatus.RUNNING, 60);
                    }
                    // The AV tab is opened through its toolbar handler before the panel's port
                    // list is read.
                    main.GetType().GetMethod("tsbIRsoft_Click", Private).Invoke(main, new object[] { main, EventArgs.Empty });
                    var albenor = CentralUnitTests.Field<FrmALBENOR>(main, "pnlAlbeNor");
                    var ports = (IDictionary<byte, IApiGateway>)albenor.GetType().GetMethod("GetTdsPortList", Private).Invoke(albenor, null);
                    using (var record = new FrmRecord(type, brand, true, null, ports))
                    {
                        record.Show();
                        var tester = CentralUnitTests.Field<ucTestIR>(record, "ucTestIR1");
                        // Loaded means the tester's communicator has an address and the dialog's
                        // mCodeEvent flag is false.
                        Func<bool> loaded = () => ((IrCommunicator)tester.Communicator).CurrentAddress != null && !CentralUnitTests.Field<bool>(record, "mCodeEvent");
                        CentralUnitTests.WaitFor(loaded, 60);
                        // Checked again after the wait, so a timeout fails here instead of inside
                        // the steps.
                        Assert.True(loaded());
                        steps(type, record, tester, unit);
                    }
                }));
        }

        /// <summary>
        /// Selects just one row of the grid on the codes tab shown, taken as the tab page's first
        /// control, and returns that row.
        /// </summary>
        private static DataGridViewRow Row(FrmRecord record, int index)
        {
            var tabs = CentralUnitTests.Field<TabControl>(record, "tbcCodes");
            var grid = (DataGridView)tabs.SelectedTab.Controls[0];
            // Cleared first so the handlers see only this row selected, not a row selected by
            // default as well.
            grid.ClearSelection();
            grid.Rows[index].Selected = true;
            return grid.Rows[index];
        }

        // The code's bytes in the device type, as the unit is sent them.
        private static byte[] Code(SerialType type, int number) => type.GetSerialCodePart("CODE " + number, 1).GetCodeBytes();

        // A code learned by the unit's IR module lands in the selected code of the device type,
        // also once the unit holds the project with that IR interface.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ALearnedCodeLandsInTheDeviceType(bool transmitted)
        {
            InTheRecordDialog((type, record, tester, unit) =>
            {
                // Row 0 is selected, so the learned code belongs in CODE 1.
                Row(record, 0);
                using (var answer = new Timer { Interval = 200 })
                {
                    answer.Tick += (s, e) =>
                    {
                        // Every tick confirms any open message box with OK, so the learning
                        // prompts do not block.
                        var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                        if (box != null) box.DialogResult = DialogResult.OK;
                    };
                    answer.Start();
                    // Runs synchronously; the timer answers prompts while it runs.
                    record.GetType().GetMethod("mSerialTester_ButtonRecord_Clicked", Private).Invoke(record, new object[] { tester });
                }
                // The unit writes one line per learned code, and exactly one is expected.
                var learned = Assert.Single(Lines(unit, "/cyladex/ir/learned"));
                // xUnit's EndsWith takes the expected ending first, so the stored code's hex must
                // end with the whole learned line.
                Assert.EndsWith(learned, Hex(Code(type, 1)));
            }, transmitted);
        }

        // In a batch: each press learns a code, for the selected code and the ones after it.
        [Fact]
        public void ABatchLearnsTheCodesFromTheSelectedOneOn()
        {
            InTheRecordDialog((type, record, tester, unit) =>
            {
                // Row 1 is selected, so the batch starts at CODE 2 and leaves CODE 1 alone.
                Row(record, 1);
                using (var press = new Timer { Interval = 200 })
                {
                    press.Tick += (s, e) =>
                    {
                        var batch = Application.OpenForms.OfType<FormBatchRecord>().FirstOrDefault();
                        // The status is null until the batch dialog opens, and that returns like
                        // any state other than NotStarted or Paused.
                        var status = batch?.GetType().GetField("mCurrentStatus", Private).GetValue(batch).ToString();
                        if (status != "NotStarted" && status != "Paused") return;
                        // After two codes the dialog is closed, which ends the batch; otherwise a
                        // Space key press starts the next learn.
                        if (batch.RecordedCodes.Count == 2) batch.Close();
                        else batch.GetType().GetMethod("FormBatchRecord_PreviewKeyDown", Private).Invoke(batch, new object[] { batch, new PreviewKeyDownEventArgs(Keys.Space) });
                    };
                    press.Start();
                    record.GetType().GetMethod("mSerialTester_ButtonBatchRecord_Clicked", Private).Invoke(record, new object[] { tester });
                }
                // The two lines go in order to CODE 2 and CODE 3, while CODE 1, before the
                // selection, has no bytes.
                var learned = Lines(unit, "/cyladex/ir/learned");
                Assert.Equal(2, learned.Length);
                Assert.Null(Code(type, 1));
                Assert.EndsWith(learned[0], Hex(Code(type, 2)));
                Assert.EndsWith(learned[1], Hex(Code(type, 3)));
            });
        }

        // A learned hex code pasted into a code keeps whole two-byte times: its final pause is
        // dropped whole.
        [Fact]
        public void APastedHexCodeKeepsWholeTimes()
        {
            MainWindow.Run(main =>
            {
                var type = new SerialTypeOther("Remote", CarrierType.IR);
                using (var record = new FrmRecord(type, new SerialBrand("Pasted"), true, null, null))
                using (var answer = new Timer { Interval = 200 })
                {
                    record.Show();
                    // Each tick closes any message box the paste raises.
                    answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")?.Close();
                    answer.Start();
                    Clipboard.SetText("0000 006D 0003 0000 0010 0020 0030 0040 0050 0060");
                    var grid = Row(record, 0).DataGridView;
                    // Ctrl+V is sent straight to the grid's key handler; Row has selected row 0,
                    // so the paste goes to CODE 1.
                    record.GetType().GetMethod("dtgv_KeyDown", Private).Invoke(record, new object[] { grid, new KeyEventArgs(Keys.Control | Keys.V) });
                    // An even byte count means only whole two-byte times were kept.
                    Assert.Equal(0, Code(type, 1).Length % 2);
                }
            });
        }

        // Testing a code sends it through the unit to its IR module.
        [Fact]
        public void ATestedCodeIsSentByTheIrModule()
        {
            InTheRecordDialog((type, record, tester, unit) =>
            {
                // Bytes are set directly on row 0's code, so no learning is needed first.
                var code = new byte[] { 38, 0, 0x03, 0x84, 0x01, 0xC2, 0x00, 0x38 };
                ((SerialCode)Row(record, 0).Tag).SetCodeBytesForSerialCodePart(1, code);
                record.GetType().GetMethod("mSerialTester_ButtonTest_Clicked", Private).Invoke(record, new object[] { tester });
                // Waits for the unit to record a sent line.
                CentralUnitTests.WaitFor(() => Lines(unit, "/cyladex/ir/sent").Length > 0, 60);
                // The single sent line is "0006" followed by the code's hex.
                Assert.Equal(new[] { "0006" + Hex(code) }, Lines(unit, "/cyladex/ir/sent"));
            });
        }
    }
}
