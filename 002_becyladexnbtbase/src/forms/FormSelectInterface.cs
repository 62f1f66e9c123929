using System.Collections.Generic;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Lets the user pick the type of a new interface from the categories given. OK is only
    /// possible with a type selected; GetInterfaceType then gives its number.
    /// </summary>
    public partial class FormSelectInterface : Form
    {
        /// <summary>
        /// Kept apart from the tree, so the choice can still be read once the dialog has closed.
        /// </summary>
        private int _selectedType = -1;

        public FormSelectInterface(List<InterfaceGroup> groups, string title, string label, int height)
        {
            InitializeComponent();
            ScreenPlacement.KeepOnScreen(this);
            Text = title;
            lblCaption.Text = label;
            if (height > 0)
                ClientSize = new System.Drawing.Size(ClientSize.Width, height);

            foreach (var group in groups)
            {
                var node = trvTypes.Nodes.Add(group.Name);
                foreach (var type in group.Data)
                {
                    node.Nodes.Add(new TreeNode(type.Value) { Tag = type.Key });
                }
                if (group.Expanded) node.Expand();
            }
        }

        /// <summary>The selected interface type, or -1 when none is selected.</summary>
        public int GetInterfaceType()
        {
            return _selectedType;
        }

        private void trvTypes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            _selectedType = e.Node.Tag is int type ? type : -1;
            btnOk.Enabled = _selectedType != -1;
        }

        private void trvTypes_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag is int)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
