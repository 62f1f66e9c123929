using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Lists the documents shipped in the Documentation folder beside the program. Kind 1 shows a
    /// folder of documents (the data sheets) named by the text given, with its subfolders; kind 4
    /// shows the single document named by the text (the release notes). A double click or Open
    /// hands the selected file to the program the system has for it.
    /// </summary>
    public partial class FormDocumentation : Form
    {
        public const int DocumentFolder = 1;
        public const int SingleDocument = 4;

        private readonly string _root;

        public FormDocumentation(int kind, string name)
        {
            InitializeComponent();
            Text = Path.GetFileNameWithoutExtension(name);
            _root = Path.Combine(Application.StartupPath, "Documentation");

            if (kind == SingleDocument)
            {
                var file = new FileInfo(Path.Combine(_root, name));
                if (file.Exists)
                    trvDocuments.Nodes.Add(new TreeNode(file.Name) { Tag = file.FullName });
            }
            else
            {
                var folder = new DirectoryInfo(Path.Combine(_root, name));
                if (folder.Exists)
                    AddFolder(trvDocuments.Nodes, folder);
            }

            if (trvDocuments.Nodes.Count == 0)
                lblInfo.Text = "No documents found in " + _root;
            else
                trvDocuments.SelectedNode = trvDocuments.Nodes[0];
        }

        private static void AddFolder(TreeNodeCollection nodes, DirectoryInfo folder)
        {
            foreach (var sub in folder.GetDirectories().OrderBy(x => x.Name))
            {
                var node = new TreeNode(sub.Name);
                AddFolder(node.Nodes, sub);
                if (node.Nodes.Count > 0)
                    nodes.Add(node);
            }
            foreach (var file in folder.GetFiles().OrderBy(x => x.Name))
                nodes.Add(new TreeNode(Path.GetFileNameWithoutExtension(file.Name)) { Tag = file.FullName });
        }

        private void trvDocuments_AfterSelect(object sender, TreeViewEventArgs e)
        {
            btnOpen.Enabled = e.Node.Tag is string;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (!(trvDocuments.SelectedNode?.Tag is string path))
                return;
            try
            {
                WebLink.Open(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void trvDocuments_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag is string)
                btnOpen_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
