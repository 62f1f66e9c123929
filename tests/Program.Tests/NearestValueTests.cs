using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using Xunit;

namespace Program.Tests
{
    public class NearestValueTests
    {
        // A preset typed by the user snaps to the nearest entry of its up-down list; on a tie the
        // earlier entry wins.
        [Fact]
        public void TypedPresetSnapsToNearestEntryAndTieTakesTheEarlier()
        {
            var low = new DudObject(10f);
            var high = new DudObject(20f);
            var items = new[] { low, high };

            Assert.Same(high, items.GetNearestValue(18f));
            Assert.Same(low, items.GetNearestValue(15f));
        }
    }
}
