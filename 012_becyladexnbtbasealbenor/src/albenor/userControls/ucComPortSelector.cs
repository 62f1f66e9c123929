/*
 * Drop-down of the serial ports present on the machine, preselecting the one named "COM" plus
 * ClsGlb.mIrSoftPort.
 */
using System.Windows.Forms;
using System.IO.Ports;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.albenor.albenor.userControls
{
	public partial class ucComPortSelector : UserControl
	{
		public ucComPortSelector()
		{
			InitializeComponent();
			string[] portNames = SerialPort.GetPortNames();
			foreach (object item in portNames)
			{
				cmbPorts.Items.Add(item);
			}
			for (int i = 0; i < cmbPorts.Items.Count; i++)
			{
				// If no listed port matches, nothing is selected.
				if (((string)cmbPorts.Items[i]).Equals("COM" + ClsGlb.mIrSoftPort))
				{
					cmbPorts.SelectedIndex = i;
					break;
				}
			}
		}

		/// <summary>
		/// A port must be selected; with none, SelectedItem is null and this call throws.
		/// </summary>
		internal string GetPortName()
		{
			return cmbPorts.SelectedItem.ToString();
		}
	}
}
