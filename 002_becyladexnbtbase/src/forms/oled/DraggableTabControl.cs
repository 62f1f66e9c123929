using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.oled
{
    /// <summary>A tab page was dragged from oldIndex and dropped at newIndex.</summary>
    public delegate void TabPageDraggedHandler(int oldIndex, int newIndex);

    /// <summary>
    /// A tab control whose pages can be put in another order by dragging their tab onto another
    /// tab. AllowDrop must be set for a drop to be accepted.
    /// </summary>
    public class DraggableTabControl : TabControl
    {
        /// <summary>
        /// True while the dragged page is being moved, so SelectedIndexChanged handlers can ignore
        /// the selection changes this causes.
        /// </summary>
        public bool mDragging;

        public event TabPageDraggedHandler tabPageDragged;

        private TabPage _dragPage;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _dragPage = e.Button == MouseButtons.Left ? GetTabAt(e.Location) : null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragPage != null && e.Button == MouseButtons.Left && AllowDrop)
            {
                var page = _dragPage;
                _dragPage = null;
                DoDragDrop(page, DragDropEffects.Move);
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            var page = e.Data.GetData(typeof(TabPage)) as TabPage;
            e.Effect = page != null && TabPages.Contains(page) ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            var page = e.Data.GetData(typeof(TabPage)) as TabPage;
            var target = GetTabAt(PointToClient(new Point(e.X, e.Y)));
            if (page == null || target == null || page == target || !TabPages.Contains(page)) return;

            int oldIndex = TabPages.IndexOf(page);
            int newIndex = TabPages.IndexOf(target);
            mDragging = true;
            try
            {
                TabPages.Remove(page);
                TabPages.Insert(newIndex, page);
                SelectedTab = page;
            }
            finally
            {
                mDragging = false;
            }
            tabPageDragged?.Invoke(oldIndex, newIndex);
        }

        private TabPage GetTabAt(Point point)
        {
            for (int i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(point)) return TabPages[i];
            }
            return null;
        }
    }
}
