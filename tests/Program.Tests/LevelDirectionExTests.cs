/*
 * Checks the LevelDirection extensions: each direction steps by +1 or -1, and a value is valid up
 * to and including the target but not one step beyond it.
 */
using be.cyladex.g3.proto.endpoints;
using Cyladex.Doip.Connection.Extensions;
using Xunit;

namespace Program.Tests
{
    public class LevelDirectionExTests
    {
        [Fact]
        public void IncreasingStepsUpUntilTheTargetIsPassed()
        {
            Assert.Equal(1, LevelDirection.Increase.GetIncrementValue());
            Assert.True(LevelDirection.Increase.IsValueValid(80, 80));
            Assert.False(LevelDirection.Increase.IsValueValid(81, 80));
        }

        [Fact]
        public void DecreasingStepsDownUntilTheTargetIsPassed()
        {
            Assert.Equal(-1, LevelDirection.Decrease.GetIncrementValue());
            Assert.True(LevelDirection.Decrease.IsValueValid(20, 20));
            Assert.False(LevelDirection.Decrease.IsValueValid(19, 20));
        }
    }
}
