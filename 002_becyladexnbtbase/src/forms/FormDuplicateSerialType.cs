using System;
using System.Windows.Forms;
using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// An imported infrared/serial type has the name of a type in the library. The user keeps the
    /// library's type, takes the file's type in its place, or keeps both. getKeepFile is true for
    /// the last two, getKeepCopy only for keeping both; closing the dialog keeps the library.
    /// </summary>
    public partial class FormDuplicateSerialType : Form
    {
        private bool _keepFile;
        private bool _keepCopy;

        public FormDuplicateSerialType(SerialType fileType, SerialType libraryType, string brandName)
        {
            InitializeComponent();
            lblText.Text = string.Format("The library already holds the type \"{0}\" of brand \"{1}\".{2}Which one do you want to keep?", libraryType.mName, brandName, Environment.NewLine);

            AddRow("Protocol", libraryType.mProtocolAsString, fileType.mProtocolAsString);
            AddRow("Baud rate", libraryType.mBaudRate.ToString(), fileType.mBaudRate.ToString());
            AddRow("IP port", libraryType.IPPortNr, fileType.IPPortNr);
            AddRow("Codes", libraryType.mSerialCodes.Count.ToString(), fileType.mSerialCodes.Count.ToString());
            AddRow("Receive codes", libraryType.mRcvCodes.Count.ToString(), fileType.mRcvCodes.Count.ToString());
            AddRow("Comments", string.Join(" ", libraryType.mComments), string.Join(" ", fileType.mComments));
        }

        private void AddRow(string property, string library, string file)
        {
            var item = new ListViewItem(property);
            item.SubItems.Add(library ?? "");
            item.SubItems.Add(file ?? "");
            if (!string.Equals(library, file))
                item.Font = new System.Drawing.Font(lsvCompare.Font, System.Drawing.FontStyle.Bold);
            lsvCompare.Items.Add(item);
        }

        public bool getKeepFile()
        {
            return _keepFile;
        }

        public bool getKeepCopy()
        {
            return _keepCopy;
        }

        private void btnKeepLibrary_Click(object sender, EventArgs e)
        {
            _keepFile = false;
            _keepCopy = false;
            Close();
        }

        private void btnKeepFile_Click(object sender, EventArgs e)
        {
            _keepFile = true;
            _keepCopy = false;
            Close();
        }

        private void btnKeepBoth_Click(object sender, EventArgs e)
        {
            _keepFile = true;
            _keepCopy = true;
            Close();
        }
    }
}
