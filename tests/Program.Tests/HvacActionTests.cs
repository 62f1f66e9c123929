/*
 * Checks that HvacActionConvertor turns an HVAC code name into a numeric action. Heat and cool
 * names combine their mode, temperature, speed and swing into one value, while vent, dry and other
 * names get fixed values.
 */
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.convertors;
using Xunit;

namespace Program.Tests
{
    public class HvacActionTests
    {
        /// <summary>
        /// The name fills both of the first SerialCode fields, with kind "HVAC", so the cases
        /// differ only in the name.
        /// </summary>
        private static short ActionFor(string codeName)
        {
            return new HvacActionConvertor().GetActionFromSerialCode(new SerialCode(codeName, codeName, "HVAC", "1"));
        }

        [Fact]
        public void AHeatCodeNameGivesBasePlusTemperatureSwingAndSpeed()
        {
            Assert.Equal(10821, ActionFor("HEAT 21°C SPEED MAX SWING ON"));
            Assert.Equal(20018, ActionFor("COOL 18 SPEED AUTO SWING OFF"));
        }

        [Theory]
        [InlineData("VENT SPEED LOW", 3010)]
        [InlineData("VENT", 3000)]
        [InlineData("DRY", 2000)]
        [InlineData("POWER OFF", 1000)]
        public void VentilationDryAndOtherNamesGetTheirFixedActions(string codeName, int action)
        {
            Assert.Equal(action, ActionFor(codeName));
        }
    }
}
