/*
 * Checks that AvActionConvertor turns an amplifier serial code's name and zone into an action
 * number.
 */
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.convertors;
using Xunit;

namespace Program.Tests
{
    public class AvActionConvertorTests
    {
        private static short ActionFor(string codeName, string zone)
        {
            return new AvActionConvertor().GetActionFromSerialCode(new SerialCode(codeName, codeName, "AMP", zone));
        }

        [Fact]
        public void AnAmplifierCodeNameGivesItsActionWithTheZoneInTheHighByte()
        {
            // Zone 2 and action 32 give 512 | 32 = 544.
            Assert.Equal((2 << 8) | 32, ActionFor("VOLUME UP", "2"));
        }

        [Fact]
        public void ANumberedCodeGivesItsNumberAndAnUnknownNameGivesZero()
        {
            // Zone 1 and code 12 give 256 | 12 = 268.
            Assert.Equal((1 << 8) | 12, ActionFor("CODE 12", "1"));
            // An unknown name gives 0, without the zone.
            Assert.Equal(0, ActionFor("PLAY", "1"));
        }
    }
}
