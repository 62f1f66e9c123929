/*
 * Read-only text box that shows the description lines a SerialType builds for itself.
 */
using System.Windows.Forms;
using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.nbtbase.albenor.albenor.userControls
{
	public class SerialTypePropertiesTextBox : TextBox
	{
		public SerialTypePropertiesTextBox()
		{
			base.ReadOnly = true;
		}

		public void Initialize(SerialType serialType, bool showLibrarySource, bool showCodeCount, bool showComments)
		{
			// The box is cleared first, so a null type leaves it empty.
			base.Text = "";
			if (serialType != null)
			{
				base.Lines = serialType.GetDescriptionLines(serialType.SerialFunctionType.ToString(), showLibrarySource, showCodeCount, showComments).ToArray();
			}
		}
	}
}
