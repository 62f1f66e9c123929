using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
                Assert.Equal(new[] { DedicatedDriver.BOSE, DedicatedDriver.DENON_HEOS, DedicatedDriver.NUVO_PX, DedicatedDriver.SONOS }, drivers.ToArray());
            }
            finally { SerialLibrary.mSerialBrands = saved; }
        }
    }
}
