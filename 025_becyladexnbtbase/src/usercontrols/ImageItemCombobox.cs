/*
 * Draws each entry of a drop-down-only combo box as the image its IImageItem returns, two pixels
 * in from the item's corner; entries of any other type fail the cast.
 */
using be.cyladex.nbtbase.interfaces;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    public class ImageItemCombobox : ComboBox
    {
        public ImageItemCombobox()
            : base()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();

            // Index -1 comes when no entry is selected; only the background is painted then.
            if (e.Index == -1)
            {
                return;
            }

            e.DrawFocusRectangle();

            IImageItem item = (IImageItem)Items[e.Index];
            e.Graphics.DrawImage(item.GetImage(), e.Bounds.Left + 2, e.Bounds.Top + 2);

            base.OnDrawItem(e);
        }
    }
}
