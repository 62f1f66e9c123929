using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Shows a control of the calling form in a dialog of its own (the room and function choice
    /// of a panel). The control is borrowed: on closing it goes back to the parent, place and
    /// docking it came from.
    /// </summary>
    public class FormCustomDialog : Form
    {
        private readonly Control _content;
        private readonly Control _oldParent;
        private readonly int _oldIndex;
        private readonly DockStyle _oldDock;
        private readonly bool _oldVisible;

        public FormCustomDialog(Control content)
        {
            _content = content;
            _oldParent = content.Parent;
            _oldIndex = _oldParent?.Controls.GetChildIndex(content) ?? -1;
            _oldDock = content.Dock;
            _oldVisible = content.Visible;

            Text = "CYLADEX";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(System.Math.Max(content.Width, 600), System.Math.Max(content.Height, 400) + 40);

            var close = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            close.Location = new System.Drawing.Point(bottom.Width - close.Width - 10, 8);
            bottom.Controls.Add(close);
            AcceptButton = close;

            content.Dock = DockStyle.Fill;
            content.Visible = true;
            Controls.Add(content);
            Controls.Add(bottom);
            content.BringToFront();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Controls.Remove(_content);
            _content.Dock = _oldDock;
            _content.Visible = _oldVisible;
            if (_oldParent != null)
            {
                _oldParent.Controls.Add(_content);
                _oldParent.Controls.SetChildIndex(_content, _oldIndex);
            }
            base.OnFormClosed(e);
        }
    }
}
