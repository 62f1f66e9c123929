/*
 * Tests string helpers that turn the version text read from a central unit into a Version, and log
 * paths into dates.
 */
using System;
using be.cyladex.communication.Extensions;
using Xunit;

namespace Program.Tests
{
    public class StringExTests
    {
        [Fact]
        public void AnEmptyVersionReadFromTheCentralUnitIsZero()
        {
            Assert.Equal(new Version(), "".ToVersion());
            Assert.Equal(new Version(2, 1), "2.1".ToVersion());
        }

        [Fact]
        public void ADayLogPathGivesItsDate()
        {
            Assert.Equal(new DateTime(2023, 4, 7), @"logs\2023\04\07.log".ToDateTimeFromDayPath());
            // There is no month 13, so the month directory check rejects this path.
            Assert.False(@"logs\2023\13".IsMonthDirectory());
        }
    }
}
