/*
 * A radio button whose empty Select override stops navigation from selecting it.
 */
using System.Windows.Forms;

namespace be.cyladex.nbtbase.diagnostics.Views
{
    internal class TTRadioButton : RadioButton
    {
        protected override void Select(bool directed, bool forward)
        { }
    }
}
