using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// A button that works with the mouse only. It never takes the focus, so keys such as space
    /// and the arrows reach the form's own key handling instead of clicking or moving off it.
    /// </summary>
    public class KeyboardDisabledButton : Button
    {
        public KeyboardDisabledButton()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }
    }
}
