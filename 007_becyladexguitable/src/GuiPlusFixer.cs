/*
 * Exposes a shared instance whose FixGuiTable passes a DoipGuiTable to
 * GuiPlusFixerEx.FixGuiButtonPositionsForGuiPlus and returns that call's result.
 */
using be.cyladex.guitable.guitable;
using be.cyladex.guitable.extensions;

namespace be.cyladex.guitable
{
    public class GuiPlusFixer
    {
        public static GuiPlusFixer Instance = new GuiPlusFixer();

        public be.cyladex.guitable.guitable.DoipGuiTable FixGuiTable(guitable.DoipGuiTable table)
        {
            return GuiPlusFixerEx.FixGuiButtonPositionsForGuiPlus(table);
        }
    }
}
