/*
 * Reports whether a general mood has nothing coupled: true only when its relay, dimmer, motor
 * level, tunable white, RGB and Extfncs collections are all empty.
 */
using System.Linq;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class TTGeneralMoodEx
    {
        public static bool AreAllUncoupled(this TTGeneralMood generalMood)
        {
            return !generalMood.RelayFunctionSets.Any() &&
                   !generalMood.DimmerFunctionSets.Any() &&
                   !generalMood.MotorLevelFunctionSets.Any() &&
                   !generalMood.TunableWhiteFunctionSets.Any() &&
                   !generalMood.RgbFunctionSets.Any() &&
                   !generalMood.Extfncs.Any();
        }
    }
}
