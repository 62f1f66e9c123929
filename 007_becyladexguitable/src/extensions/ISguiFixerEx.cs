/*
 * Realigns buttons for ISgui into one column per icon category. Each page's buttons with a
 * positive mIcon are grouped by that value. Within each group, buttons with a Top of zero or more
 * come first in ascending Top order, and buttons with a negative Top follow, also in ascending
 * order. Every button is then moved to Left 15 and stacked by index. Buttons are changed in place,
 * and the table is returned so calls can be chained.
 */
using be.cyladex.guitable.guitable;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.guitable.extensions
{
    public static class ISguiFixerEx
    {
        /// <summary>
        ///     ISgui fixer fixes the buttons positions in the DialogProc on the table
        /// </summary>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        public static DoipGuiTable FixGuiButtonPositionsForIsgui(this DoipGuiTable table)
        {
            foreach (var page in table.mPages)
                FixGuiButtonPage(page);
            return table;
        }

        private static GuiButton realignLef(this GuiButton button)
        {
            button.Left = 15;
            return button;
        }

        private static GuiButton realignTop(this GuiButton button,int index)
        {
            // Spacing uses each button's own height: with Height 30, index 0 gives Top 25 and
            // index 2 gives 85.
            button.Top = button.Height * index +25;
            return button;
        }

        private static void FixGuiButtonOnCategory(IEnumerable<GuiButton> buttonsToFix)
        {
            int i = 0;
            // At most two groups, keyed by whether Top is negative; that key is how buttons above
            // the origin end up placed last.
            var hasNegativeTopButtons = buttonsToFix.GroupBy(x => x.Top < 0);
            IEnumerable<GuiButton> orderedbuttons = new List<GuiButton>();

                if (hasNegativeTopButtons.Any(x => x.Key == false))
                {
                    orderedbuttons =
                        hasNegativeTopButtons.First(x => x.Key == false).OrderBy(x => x.Top).ToArray();
                }

                if (hasNegativeTopButtons.Any(x => x.Key))
                {
                    orderedbuttons = orderedbuttons.Union(
                        hasNegativeTopButtons.First(x => x.Key).OrderBy(x => x.Top).ToArray());
                }

                foreach (var button in orderedbuttons)
                {
                    button.realignLef()
                                .realignTop(i);
                    i++;
                }
        }

        public static void FixGuiButtonPage(this GuiPage page)
        {
            // Buttons with mIcon zero or below are not moved.
            foreach (var buttonGroup in page.mItems.Where(x => x.mIcon > 0).GroupBy(x => x.mIcon))
                FixGuiButtonOnCategory(buttonGroup.ToList());
        }
    }
}
