using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.interfaces;
using Xunit;

namespace Program.Tests
{
    // Go To IR Soft in an input definition opened from Edit > Inputs & others.
    public class GoToIRSoftTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // Edit > Inputs & others > New TDS14065AV, then Go To IR Soft: the list ends as its OK ends
        // it, and Albe Nor shows the interface in the main window, enabled again.
        [Fact]
        public void GoToIRSoftEndsTheListAndLeavesTheMainWindowUsable()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                FormList shown = null;
                var leftRunning = false;
                using (var guard = new Timer { Interval = 100 })
                {
                    // A list disposed while its modal loop still runs keeps the main window disabled: under
                    // Mono that loop waits for a quit message, posted here so the test can end.
                    guard.Tick += (s, e) =>
                    {
                        if (shown == null || !shown.IsDisposed) return;
                        leftRunning = true;
                        guard.Stop();
                        var xplatUI = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
                        var quit = Enum.ToObject(typeof(Form).Assembly.GetType("System.Windows.Forms.Msg"), 0x12);
                        xplatUI.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), quit.GetType(), typeof(IntPtr), typeof(IntPtr) }, null).Invoke(null, new[] { main.Handle, quit, IntPtr.Zero, IntPtr.Zero });
                    };
                    guard.Start();
                    using (GuiDialogTests.Answer("FormList", list =>
                    {
                        shown = (FormList)list;
                        FunctionEditingTests.NewModule(shown, 60, "FormInputDef", f => Click(f, "btnGoToIRSoft_Click"));
                    }))
                        Click(main, "inputsandOthersToolStripMenuItem_Click");
                }
                Assert.False(leftRunning, "Go To IR Soft disposed the inputs list while its modal loop ran on: the main window stays disabled");
                var albenor = GuiDialogTests.Field<FrmALBENOR>(main, "pnlAlbeNor");
                var ir = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.OfType<IR_Cookie_AV>().Single();
                Assert.True(albenor.Visible);
                Assert.Equal(ir.Address.GetHashCode(), ((CmbObject)albenor.lsbAudInterfaces.SelectedItem).Index);
                Assert.True(main.Enabled);
            });
        }
    }
}
