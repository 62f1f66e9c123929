using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Combo box that draws its items itself: an item carrying an image (ImageComboboxObject) is
    /// drawn with its picture left of the text, any other item as its text only.
    /// </summary>
    public class ImageComboBox : ComboBox
    {
        public ImageComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                var item = Items[e.Index];
                var textLeft = e.Bounds.Left;
                if (item is ImageComboboxObject imageItem && imageItem.Image != null)
                {
                    var size = e.Bounds.Height;
                    e.Graphics.DrawImage(imageItem.Image, new Rectangle(e.Bounds.Left, e.Bounds.Top, size, size));
                    textLeft += size + 2;
                }
                var textBounds = new Rectangle(textLeft, e.Bounds.Top, e.Bounds.Right - textLeft, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, textBounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
