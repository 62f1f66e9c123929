using be.cyladex.guitable.guitable;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.guitable.extensions
{
    public static class GuiPlusFixerEx
    {
        /// <summary>
        ///     GUI plus fixer fixes the buttons positions in the DialogProc on the table
        /// </summary>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        public static DoipGuiTable FixGuiButtonPositionsForGuiPlus(this DoipGuiTable table)
        {
            foreach (var page in table.mPages)
                FixGuiButtonPage(page);
            return table;
        }

        /// <summary>
        /// Buttons in one icon group; no function is handled yet, so buttons stay where they are.
        /// </summary>
        private static void FixGuiButtonOnCategory(int categorie, IEnumerable<GuiButton> buttonsToFix)
        {
            foreach (var button in buttonsToFix)
            {
                // currently nothing is done
                switch (button.mFncSet.mFnc)
                {
                }
            }
        }

        public static void FixGuiButtonPage(this GuiPage page)
        {  
            // Icon 0 buttons are included only for function 0xd8.
            foreach (var buttonGroup in page.mItems.Where(x => x.mIcon > 0 || (x.mIcon == 0 && x.mFncSet.mFnc == 0xd8)).GroupBy(x => x.mIcon))
                FixGuiButtonOnCategory(buttonGroup.Key, buttonGroup.ToList());
        }
    }
}
