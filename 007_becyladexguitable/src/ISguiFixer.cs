/*
 * Exposes a shared instance whose FixGuiTable passes a DoipGuiTable to
 * ISguiFixerEx.FixGuiButtonPositionsForIsgui and returns that call's result.
 */
using be.cyladex.guitable.guitable;
using be.cyladex.guitable.extensions;

namespace be.cyladex.guitable
{
    public class ISguiFixer
    {
        public static ISguiFixer Instance = new ISguiFixer();

        public be.cyladex.guitable.guitable.DoipGuiTable FixGuiTable(guitable.DoipGuiTable table)
        {
            return ISguiFixerEx.FixGuiButtonPositionsForIsgui(table);
        }
    }
}
