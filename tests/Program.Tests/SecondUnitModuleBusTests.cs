using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // Modules added to a unit made by Extra > Central units > New and Search.
    public class SecondUnitModuleBusTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // The editor's bus and address, as shown.
        private static string BusAndAddress(Form editor, string bus) =>
            GuiDialogTests.Field<ComboBox>(editor, bus).SelectedItem + " " + GuiDialogTests.Field<TextBox>(editor, "txbAdress").Text;

        // With unit A at the stand-in on 127.0.0.1: Central units > New, Search (the unit at
        // 10.55.0.1), the toolbar combo to that unit B, then
        // Edit > Outputs > New TDS13510 and Edit > Inputs & others > New TDS12117: both editors show
        // AUTOBUS 1 and an address; after save and reopen both modules are still on bus 1 of unit B,
        // and Transmit sends them to the unit on bus 1.
        [Fact]
        public void ModulesOfANewSearchedUnitLandOnItsAutobus()
        {
            using (new CentralUnitStandIn())
            using (var unit = new CentralUnitStandIn("--serial 654321 --mac 02:00:00:00:00:03", CentralUnitStandIn.VethAddress))
                MainWindow.Run(main =>
                {
                    CentralUnitTests.NewProjectAtTheStandIn(main);
                    using (GuiDialogTests.Answer("FormHardware", form =>
                    {
                        Click(form, "btnNew_Click");
                        using (CentralUnitTests.SelectTheUnitFound())
                            Click(form, "btnSearch_Click");
                        form.Close();
                    }))
                        Click(main, "tsmCentralUnits_Click");
                    GuiDialogTests.Field<ToolStripComboBox>(main, "ListCentralUnits").SelectedIndex = 1;
                    var shown = new List<string>();
                    foreach (var (code, kind, editor, bus) in new[] { (204, 152, "FormOutputDef", "cmbBusnr"), (203, 63, "FormInputDef", "cmbBusNr") })
                        using (var list = new FormList(main, code))
                        {
                            list.Show();
                            FunctionEditingTests.NewModule(list, kind, editor, f => { shown.Add(BusAndAddress(f, bus)); Click(f, "btnOK_Click"); });
                        }
                    Assert.Equal(new[] { "AUTOBUS 1 1", "AUTOBUS 1 1" }, shown);

                    EditingJobTests.SaveAndReopen(main);
                    var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                    var modules = table.OutputInterfaces.Values.Select(x => x.BusAddress).Concat(table.InputInterfaces.Values.Select(x => x.BusAddress))
                        .Where(x => x.CentralUnit == 2).Select(x => x.Autobus).ToList();
                    Assert.Equal(new[] { 1, 1 }, modules);

                    try
                    {
                        CentralUnitTests.ConnectReopened();
                        Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                        var sent = File.ReadAllLines(unit.Local("/cyladex/doip/config/local.ini")).Select(x => x.Split(';'))
                            .Where(x => x[0] == "I" && (x[1] == "152" || x[1] == "63") && x[3] == "2").Select(x => x[1] + " bus " + x[4]);
                        Assert.Equal(new[] { "152 bus 1", "63 bus 1" }, sent);
                    }
                    finally
                    {
                        var stop = ProsoftWorkspaceContext.Current.Disconnect();
                        CentralUnitTests.WaitFor(() => stop.IsCompleted, 10);
                    }
                });
        }
    }
}
