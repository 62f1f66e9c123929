using System;
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// Keeps a dialog wholly on its screen once it shows. Windows centres a CenterParent dialog on its
    /// owner within the working area and puts a dialog at its default location where it fits; Mono
    /// centres without that bound and places each new window 22 px lower than the last, so a tall
    /// dialog opened from a window near an edge, or after a few openings, reaches past the screen.
    /// </summary>
    public static class ScreenPlacement
    {
        public static void KeepOnScreen(Form form)
        {
            form.Shown += (sender, e) =>
            {
                var area = Screen.FromControl(form).WorkingArea;
                form.Location = new Point(Math.Max(area.X, Math.Min(form.Left, area.Right - form.Width)),
                    Math.Max(area.Y, Math.Min(form.Top, area.Bottom - form.Height)));
            };
        }
    }
}
