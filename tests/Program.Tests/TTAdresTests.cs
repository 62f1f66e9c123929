/*
 * Tests that an address survives a round trip through its hash code, how it prints, and how
 * unreadable input falls back to the zero address.
 */
using be.cyladex.nbtbase.classes;
using Xunit;

namespace Program.Tests
{
    public class TTAdresTests
    {
        [Fact]
        public void TheHashCodeRebuildsTheSameAddressEvenForANegativeNumber()
        {
            var adres = new TTAdres(1, 32, -5);

            var rebuilt = new TTAdres(adres.GetHashCode());

            Assert.Equal(adres, rebuilt);
            // The printed form joins the three numbers with dashes.
            Assert.Equal("1-32-5", new TTAdres(1, 32, 5).ToString());
        }

        [Fact]
        public void AnUnreadableNbtAddressBecomesTheZeroAddress()
        {
            var adres = new TTAdres(new[] { "x", "1;", "300", "7" }, 1);

            Assert.Equal(new TTAdres(0, 0, 0), adres);
        }
    }
}
