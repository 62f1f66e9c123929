/*
 * Helpers on local moods. One is a threshold test on Load. The other gathers the source addresses
 * of a mood's dimmable outputs and descends into nested local moods through doipTable.
 */
using System.Linq;
using System.Collections.Generic;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class TTLocalMoodEx
    {
        /// <summary>
        /// True for a Load of 500 or more, so 499 gives false and 500 gives true.
        /// </summary>
        public static bool IsInternalLocalMood(this TTLocalMood localMood)
        {
            return localMood.Load >= 500;
        }

        /// <summary>
        /// A non-dimmable mood contributes nothing, even when it has suitable outputs.
        /// </summary>
        public static List<TTAdres> GetDimmableItems(this TTLocalMood localMood, DoipTable doipTable)
        {
            if (!localMood.Dimmable)
            {
                return new List<TTAdres>();
            }
            // Only relay, dimmer and relay-level outputs count, and only when their Lvl is
            // non-zero. An output at level 0 is left out.
            var channels = localMood.mOutput.Where(x => 
                x.GetSourceAdres().mFnc == (byte)Functions.RelayFunctionSetWithManualOverride ||
                x.GetSourceAdres().mFnc == (byte)Functions.Relay ||
                x.GetSourceAdres().mFnc == (byte)Functions.TTDimmer ||
                x.GetSourceAdres().mFnc == (byte)Functions.RelayLevel)
                .Where(x => x.Lvl != 0).Select(x => x.GetSourceAdres())
                .ToList();

            // A nested local mood is added recursively, but only if the table resolves it and it
            // is dimmable itself. Missing or non-dimmable nested moods are skipped.
            channels.AddRange(localMood.mOutput.Where(x => x.GetSourceAdres().mFnc == (byte)Functions.LocalMood)
                .Select(x => DoipTableEx.GetDevice<TTLocalMood>(doipTable, x.GetSourceAdres()))
                .Where(x => x != null && x.Dimmable)
                .SelectMany(x => x.GetDimmableItems(doipTable)));

            // Distinct removes addresses reached more than once, for example a channel shared by
            // two nested moods, using TTAdres equality.
            return channels.Distinct().ToList();
        }
    }
}
