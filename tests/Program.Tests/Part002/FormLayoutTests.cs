using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.userControls;
using Cyladex.Doip.Connection;
using Xunit;

namespace Program.Tests
{
    public class FormLayoutTests
    {
        // Every control a form shows stands inside its parent and on top of none of its siblings.
        private static void AssertLaidOut(Control parent)
        {
            var area = new Rectangle(Point.Empty, parent.ClientSize);
            foreach (Control child in parent.Controls)
            {
                if (!child.Visible) continue;
                Assert.True(area.Contains(child.Bounds), parent.Name + "." + child.Name + " " + child.Bounds + " outside " + area);
                foreach (Control other in parent.Controls)
                {
                    if (other != child && other.Visible && child.Dock == DockStyle.None && other.Dock == DockStyle.None)
                        Assert.False(child.Bounds.IntersectsWith(other.Bounds), child.Name + " overlaps " + other.Name);
                }
                if (child is Panel || child is GroupBox || child is TabControl || child is UserControl)
                    AssertLaidOut(child);
            }
        }

        // The layouts of part 002's number dialog, part 011's colour temperature dialog and part 012's
        // device selection (table panels nested in group boxes) come from their embedded .resx.
        [Fact]
        public void LocalizedFormsOpenWithTheirLayout()
        {
            // Opened on the main window's UI thread, as the program opens its dialogs.
            MainWindow.Run(main =>
            {
                foreach (var form in new Form[] { new FormNumber(), new TemperatureColorSelectorDialog(),
                    new FrmSelectDevice(null, 0, false, new Dictionary<byte, IApiGateway>(), null) })
                {
                    using (form)
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.NotEqual("", form.Text);
                        AssertLaidOut(form);
                    }
                }
            });
        }
    }
}
