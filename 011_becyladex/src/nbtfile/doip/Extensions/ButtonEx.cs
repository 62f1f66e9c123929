/*
 * Lets a button ask whether a function set needs edge triggering, by passing both to TTFncSetEx.
 */
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class ButtonEx
    {
        public static bool IsEdgeTriggeredRequired(this TTButton button, TTFncSet fncSet) { return TTFncSetEx.IsEdgeTriggeredRequired(fncSet, button); }
    }
}
