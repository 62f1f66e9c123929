/*
 * Calls the function selector's static New and Edit handlers directly, without a list form, and
 * checks the function they return or change. A refused function code throws before any table is
 * needed. The two editor tests open a fresh house project. A timer answers the modal editor by
 * filling its text boxes and clicking its accept button while the handler waits.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.devices;
using Xunit;

namespace Program.Tests
{
    public class FunctionSelectorButtonHandlerTests
    {
        // The main window's tree opens its own editors for options (53) and inputs (100) when the
        // handler says it has none, before any device is looked for.
        [Theory]
        [InlineData(53)]
        [InlineData(100)]
        public void AFunctionWithoutEditorIsRefusedAsUnsupported(int fnc)
        {
            // A null table and list are enough because the refusal comes first; the cast picks the
            // FormList overload.
            Assert.Throws<NotSupportedException>(() => FunctionSelectorButtonHandler.Handle_Edit_Press(null, (FormList)null, fnc, 0, 0));
        }

        // Edit on an RGB dimmer in the function list opens FormRGB on it; OK keeps the new name.
        [Fact]
        public void EditOfAnRgbDimmerOpensItsEditor()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // AddRgbDimmer returns the added dimmer, whose code, load and central unit then
                // address it.
                var rgb = manager.AddRgbDimmer(manager.CreateRgbFunction(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr));
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // Ticks until the editor is open, then stops so that it is answered only
                        // once.
                        var form = Application.OpenForms.OfType<FormRGB>().FirstOrDefault();
                        if (form == null) return;
                        timer.Stop();
                        ((TextBox)typeof(FormRGB).GetField("txbName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = "Kitchen strip";
                        ((Button)form.AcceptButton).PerformClick();
                    };
                    timer.Start();

                    // Returns only after the editor has closed.
                    var edited = FunctionSelectorButtonHandler.Handle_Edit_Press(manager.DoipTable, (FormList)null, rgb.Fnc, rgb.Load, rgb.Centrale);

                    // The same object is returned, edited in place.
                    Assert.Same(rgb, edited);
                    Assert.Equal("Kitchen strip", rgb.Name);
                }
            });
        }

        // New astro clock: its editor asks the location device for the coordinates (none here)
        // and OK adds the clock with the coordinates typed in.
        [Fact]
        public void ANewAstroClockKeepsTheTypedCoordinates()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var form = Application.OpenForms.OfType<FormAstroClock>().FirstOrDefault();
                        if (form == null) return;
                        timer.Stop();
                        ((TextBox)typeof(FormAstroClock).GetField("txtLatitude", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = "50.85";
                        ((TextBox)typeof(FormAstroClock).GetField("txtLongitude", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = "4.35";
                        ((Button)form.AcceptButton).PerformClick();
                    };
                    timer.Start();

                    // Returned as object and cast to TTAstroClock; the list and the final argument
                    // are null.
                    var clock = (TTAstroClock)FunctionSelectorButtonHandler.Handle_New_Press(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, (FormList)null, (int)Functions.ASC, null);

                    // Compared to 6 decimal places, so rounding when the typed text is parsed
                    // doesn't fail the check.
                    Assert.Equal(50.85, clock.Latitude, 6);
                    Assert.Equal(4.35, clock.Longitude, 6);
                    // The main window must be enabled again once the editor is gone.
                    Assert.True(main.Enabled);
                }
            });
        }
    }
}
