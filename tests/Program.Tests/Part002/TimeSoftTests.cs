using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using Xunit;

namespace Program.Tests
{
    public class TimeSoftTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // Entering TimeSoft shows the clock view buttons, checked or not: each state paints with
        // an image of its own.
        [Fact]
        public void TheClockViewButtonsPaintInEveryState()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                typeof(FormMain).GetMethod("tsbTimesoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                var paint = typeof(ImageToolStripButton).GetMethod("OnPaint", Any);
                using (var bitmap = new Bitmap(40, 40))
                using (var g = Graphics.FromImage(bitmap))
                    foreach (var name in new[] { "tsbAllClocks", "tsbThermostat", "tsbNonThermostat" })
                    {
                        var button = (ImageToolStripButton)typeof(FormMain).GetField(name, Any).GetValue(main);
                        foreach (var check in new[] { false, true })
                        {
                            button.Checked = check;
                            paint.Invoke(button, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, 40, 40)) });
                        }
                    }
            });
        }
    }
}
