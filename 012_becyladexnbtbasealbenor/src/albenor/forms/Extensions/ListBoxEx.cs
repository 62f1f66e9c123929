/*
 * Reads the Index of a ListBox's selected CmbObject. If nothing is selected, or the item is of
 * another type, the cast or the access fails, and the method returns false with key set to -1.
 */
using System;
using System.Windows.Forms;


namespace be.cyladex.nbtbase.albenor.albenor.forms.Extensions
{
    public static class ListBoxEx
    {
        public static bool TryGetKeyOfSelectedItem(this ListBox listBox, out int key)
        {
            key = -1;
            try
            {
                key = ((be.cyladex.nbtbase.classes.CmbObject)listBox.SelectedItem).Index;
                return true;
            }
            catch (Exception) { }
            return false;
        }
    }
}
