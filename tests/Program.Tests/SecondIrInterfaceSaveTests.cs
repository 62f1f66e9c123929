using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // More than one IR/AV interface with a device, each made from Edit > Inputs & others > New
    // TDS14065AV, Go To IR Soft, Add Device.
    public class SecondIrInterfaceSaveTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // Each interface with its zones and its zone start, as the project holds them (none where
        // no project is open).
        private static string IrInterfaces() => string.Join("; ", ((IEnumerable<object>)ProsoftWorkspaceContext.Current?.DoipTableManager?.DoipTable?.InputInterfaces?.Values ?? new object[0])
            .OfType<IR_Cookie_AV>().OrderBy(x => x.BusAddress.AutobusAddress)
            .Select(x => x.BusAddress.AutobusAddress + ":" + string.Join(",", x.mAudZones.Values.Select(z => z.Name)) + "@" + x.AudZoneStart));

        // Three TDS14065AV, each with an IR device of one zone, are kept through File >
        // Save and a reopen, and Albe Nor lists them all.
        [Fact]
        public void IrInterfacesWithADeviceEachAreSavedWithTheirZones()
        {
            var brand = new SerialBrand("Vega");
            brand.mTypes.Add("TV", new SerialTypeAmplifier("TV", CarrierType.IR));
            SerialLibrary.mSerialBrands[brand.mName] = brand;
            try
            {
                MainWindow.Run(main =>
                {
                    main.NewNBT(SystemType.DOMUS, "House");
                    for (var address = 1; address <= 3; address++)
                    {
                        using (GuiDialogTests.Answer("FormList", list => FunctionEditingTests.NewModule((FormList)list, 60, "FormInputDef", f =>
                        {
                            GuiDialogTests.Field<TextBox>(f, "txbAdress").Text = address.ToString();
                            Click(f, "txbAdress_Leave");
                            Click(f, "btnGoToIRSoft_Click");
                        })))
                            Click(main, "inputsandOthersToolStripMenuItem_Click");
                        var albenor = GuiDialogTests.Field<FrmALBENOR>(main, "pnlAlbeNor");
                        var flasher = GuiDialogTests.Field<SortedList<int, ucAudioOutput>>(albenor, "mAudioOutputUserControls").Values.OfType<ucFlasher>().Single();
                        using (GuiDialogTests.Answer("FrmSelectDevice", f =>
                        {
                            GuiDialogTests.Field<ListView>(f, "lsvBrandType").Items.Cast<ListViewItem>().First(i => i.Group.Header == "Vega" && i.Text == "TV").Selected = true;
                            GuiDialogTests.Field<OKCancelPanel>(f, "okCancelPanel1").OKButton.PerformClick();
                        }))
                            GuiDialogTests.Field<Button>(flasher, "btnAddDevice").PerformClick();
                        Click(albenor, "btnOK_Click");
                    }
                    var made = IrInterfaces();
                    Assert.Equal(3, made.Split(';').Count(x => x.Contains("Zone ")));

                    // A save that fails shows a message box, closed here, and the reopen finds no file; the
                    // reopened file's device type, the same as the library's, keeps the library's.
                    using (GuiDialogTests.Answer("FormDuplicateSerialType", f => GuiDialogTests.Field<Button>(f, "btnKeepLibrary").PerformClick()))
                        EditingJobTests.SaveAndReopen(main);
                    Assert.Equal(made, IrInterfaces());
                    Click(main, "tsbIRsoft_Click");
                    var listed = GuiDialogTests.Field<FrmALBENOR>(main, "pnlAlbeNor").lsbAudInterfaces.Items.Cast<CmbObject>().Select(x => x.Index);
                    Assert.Equal(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.OfType<IR_Cookie_AV>().Select(x => x.Address.GetHashCode()).OrderBy(x => x), listed.OrderBy(x => x));
                });
            }
            finally { SerialLibrary.mSerialBrands.Remove(brand.mName); }
        }
    }
}
