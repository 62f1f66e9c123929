using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Lets the user pick the type of a new interface from the categories given. OK is only
    /// possible with a type selected; GetInterfaceType then gives its number.
    /// </summary>
    public class FormSelectInterface : Form
    {
        private readonly TreeView _types;
        private readonly Button _ok;

        public FormSelectInterface(List<InterfaceGroup> groups, string title, string label, int height)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, height > 0 ? height : 400);

            var caption = new Label { Text = label, Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            _types = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            foreach (var group in groups)
            {
                var node = _types.Nodes.Add(group.Name);
                foreach (var type in group.Data)
                {
                    node.Nodes.Add(new TreeNode(type.Value) { Tag = type.Key });
                }
                if (group.Expanded) node.Expand();
            }

            _ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false, Size = new Size(75, 23) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Size = new Size(75, 23) };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(_ok);

            _types.AfterSelect += (s, e) => _ok.Enabled = e.Node.Tag is int;
            _types.NodeMouseDoubleClick += (s, e) =>
            {
                if (e.Node.Tag is int)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };

            Controls.Add(_types);
            Controls.Add(caption);
            Controls.Add(buttons);
            AcceptButton = _ok;
            CancelButton = cancel;
        }

        /// <summary>The selected interface type, or -1 when none is selected.</summary>
        public int GetInterfaceType()
        {
            return _types.SelectedNode?.Tag is int type ? type : -1;
        }
    }
}
