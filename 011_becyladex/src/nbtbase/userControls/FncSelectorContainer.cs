/*
 * Base user control that re-raises the New, Edit and TableChanged notifications of its inner
 * function selectors as its own events.
 */
using System.Windows.Forms;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;

namespace be.cyladex.nbtbase.userControls
{
  public class FncSelectorContainer : UserControl
  {
    protected virtual void fncSelector_TableChanged(FncSelector sender)
    {
      if (TableChanged != null)
      {
        TableChanged(sender);
      }
    }

    /// <summary>
    /// Returns the subscriber's device, or null when no handler is attached; the New handler below
    /// works the same way.
    /// </summary>
    protected TTDevice fncSelector_Edit_Button_Clicked(FncSelector sender)
    {
      if (Edit_Button_Clicked != null)
      {
        return Edit_Button_Clicked(sender);
      }
      return null;
    }

    protected TTDevice fncSelector_New_Button_Clicked(FncSelector sender)
    {
      if (New_Button_Clicked != null)
      {
        return New_Button_Clicked(sender);
      }
      return null;
    }

    public event FncSelectorNewHandler New_Button_Clicked;
    public event FncSelectorEditHandler Edit_Button_Clicked;
    public event FncSelectorHandler TableChanged;
  }
}
