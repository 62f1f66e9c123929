/*
 * Shows a list of DeviceSelectedDescription items as a grid. Each row has a checkbox bound to the
 * item's selected property and a read-only name that fills the rest of the width. Init binds the
 * list to the grid, and edits to a checkbox write back into the bound items. Each call to Init
 * adds two more columns.
 */
using be.cyladex.nbtbase.classes;
using System.ComponentModel;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    public partial class TTDeviceSelector : UserControl
    {
        public TTDeviceSelector()
        {
            InitializeComponent();
        }

        public void Init(BindingList<DeviceSelectedDescription> dd)
        {
            var ckbxclmn = new DataGridViewCheckBoxColumn();
            ckbxclmn.DataPropertyName = DeviceSelectedDescription.SELECTEDPROPERTY;
            ckbxclmn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dtgDevices.Columns.Add(ckbxclmn);

            var txtclmn = new DataGridViewTextBoxColumn();
            txtclmn.DataPropertyName = DeviceSelectedDescription.DEVICENAMEPROPERTY;
            txtclmn.ReadOnly = true;
            txtclmn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dtgDevices.Columns.Add(txtclmn);
            dtgDevices.DataSource = dd;
        }
    }
}
