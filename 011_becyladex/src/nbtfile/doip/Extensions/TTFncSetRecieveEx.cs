/*
 * Folds a received opposite-action function set into an action function set, changing and
 * returning the same instance.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class TTFncSetRecieveEx
    {
        public static TTFncSet MergeOpposite(this TTFncSet actionFunctionSet, TTFncSet oppositefunctionSet)
        {

            // The checks run in order. SET_OPPOSITE_ACTION sets the opposite address. Otherwise,
            // non-null Data becomes OppositLvl, even for CLEAR_OPPOSITE_ACTION. Only a CLEAR
            // without Data resets the address to None.
            if (oppositefunctionSet.Act == Actions.SET_OPPOSITE_ACTION)
            {

                actionFunctionSet.SetOppositAddres(oppositefunctionSet.GetSourceAdres());
            }
            else if (oppositefunctionSet.Data != null)
            {
                actionFunctionSet.OppositLvl = oppositefunctionSet.Data;
            }
            else if (oppositefunctionSet.Act == Actions.CLEAR_OPPOSITE_ACTION)
            {
                actionFunctionSet.SetOppositAddres(TTAdresses.None);
            }
            else
            {
                // With no Data and neither a set nor a clear action, a target with mFnc 8 gets
                // 252, and any other target gets the received Lvl as one byte.
                if (actionFunctionSet.mFnc == 8)
                {
                    actionFunctionSet.OppositLvl = new byte[] { 252 };
                }
                else
                {
                    actionFunctionSet.OppositLvl = new byte[] { oppositefunctionSet.Lvl };
                }

            }
            return actionFunctionSet;
        }

    }
}
