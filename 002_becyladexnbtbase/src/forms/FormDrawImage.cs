using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using be.cyladex.oledtable.oledtable;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Pixel editor for a user OLED icon: an on image and an optional off image. The left mouse
    /// button lights a pixel, the right one clears it. OK saves the icon into the user icon
    /// folder and puts it in OLEDLibrary under its name; GetName then gives that name.
    /// </summary>
    public partial class FormDrawImage : Form
    {
        /// <summary>Size of a new icon, the size the icon list of FormOLED shows.</summary>
        private static readonly Size DefaultIconSize = new Size(22, 28);
        private const int Zoom = 10;

        private readonly FormMain frmMain;
        private readonly OLEDIcon mIconToEdit;
        private readonly bool mEdit;
        private Bitmap mOnImage;
        private Bitmap mOffImage;
        private string mName = "";

        /// <summary>A new, empty icon.</summary>
        public FormDrawImage(FormMain parent)
            : this(parent, null, false)
        {
        }

        /// <summary>
        /// With edit set, the given icon is changed and keeps its name. Without it the icon is
        /// the start of a new one that must get a name of its own.
        /// </summary>
        public FormDrawImage(FormMain parent, OLEDIcon icon, bool edit)
        {
            InitializeComponent();
            frmMain = parent;
            mIconToEdit = icon;
            mEdit = edit && icon != null;

            if (icon != null && icon.mOnImage != null)
            {
                mOnImage = new Bitmap(icon.mOnImage);
                mOffImage = icon.mOffImage != null ? new Bitmap(icon.mOffImage) : null;
            }
            else
            {
                mOnImage = CreateEmptyImage(DefaultIconSize);
            }

            if (mEdit)
            {
                txbName.Text = icon.mName;
                txbName.Enabled = false;
            }
            chkOffImage.Checked = mOffImage != null;
            pbOn.Size = new Size(mOnImage.Width * Zoom, mOnImage.Height * Zoom);
            pbOff.Size = pbOn.Size;
            pbOff.Enabled = chkOffImage.Checked;
        }

        public string GetName()
        {
            return mName;
        }

        private static Bitmap CreateEmptyImage(Size size)
        {
            var bitmap = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(Color.Black);
            return bitmap;
        }

        private Bitmap ImageOf(object canvas)
        {
            return canvas == pbOn ? mOnImage : mOffImage;
        }

        private void chkOffImage_CheckedChanged(object sender, EventArgs e)
        {
            // The off image starts as a copy of the on image, so only the differences need drawing.
            if (chkOffImage.Checked && mOffImage == null)
                mOffImage = new Bitmap(mOnImage);
            pbOff.Enabled = chkOffImage.Checked;
            pbOff.Invalidate();
        }

        private void canvas_Paint(object sender, PaintEventArgs e)
        {
            Bitmap image = ImageOf(sender);
            if (image == null || !((Control)sender).Enabled)
            {
                e.Graphics.Clear(SystemColors.Control);
                return;
            }
            for (int x = 0; x < image.Width; x++)
            {
                for (int y = 0; y < image.Height; y++)
                {
                    using (var brush = new SolidBrush(image.GetPixel(x, y)))
                        e.Graphics.FillRectangle(brush, x * Zoom, y * Zoom, Zoom, Zoom);
                    e.Graphics.DrawRectangle(Pens.DimGray, x * Zoom, y * Zoom, Zoom, Zoom);
                }
            }
        }

        private void canvas_MouseDraw(object sender, MouseEventArgs e)
        {
            Bitmap image = ImageOf(sender);
            int x = e.X / Zoom;
            int y = e.Y / Zoom;
            if (image == null || x < 0 || y < 0 || x >= image.Width || y >= image.Height)
                return;
            if (e.Button == MouseButtons.Left)
                image.SetPixel(x, y, Color.White);
            else if (e.Button == MouseButtons.Right)
                image.SetPixel(x, y, Color.Black);
            else
                return;
            ((Control)sender).Invalidate(new Rectangle(x * Zoom, y * Zoom, Zoom + 1, Zoom + 1));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txbName.Text.Trim();
            // The name becomes the file name "<name>-on.png" and the key in the library, so it
            // must be a valid file name and, for a new icon, not be in use yet.
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0
                || (!mEdit && OLEDLibrary.mOledIcons.ContainsKey(name)))
            {
                MessageBox.Show(this, lblName.Text + " \"" + name + "\"", "CYLADEX " + frmMain.RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                DialogResult = DialogResult.None;
                return;
            }

            OLEDIcon icon = mEdit ? mIconToEdit : new OLEDIcon(name, null, null, false, 0);
            icon.mName = name;
            icon.mOnImage = mOnImage;
            icon.mOffImage = chkOffImage.Checked ? mOffImage : null;
            if (mEdit && icon.mOffImage == null)
            {
                // An edited icon that lost its off image must not find the old file next start.
                string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\CYLADEX\\PROSOFT\\OLED Icons";
                File.Delete(folder + "\\" + name + "-off.png");
            }
            icon.Save();
            OLEDLibrary.mOledIcons[name] = icon;
            mName = name;
        }
    }
}
