/*
 * Checks how IniReaderProjectInfo reads key=value lines. For "version=a=b" the test expects "a",
 * so text after a second equals sign is dropped. A line with no equals sign throws
 * IndexOutOfRangeException.
 */
using System;
using be.cyladex.NbtSerializers.Reader.V1;
using Xunit;

namespace Program.Tests
{
    public class IniReaderProjectInfoTests
    {
        [Fact]
        public void ReadsEachKeyValueLineOfTheProjectInfo()
        {
            var info = new IniReaderProjectInfo().GetProjectInfo("name=Home" + Environment.NewLine + "version=a=b");

            Assert.Equal("Home", info["name"]);
            Assert.Equal("a", info["version"]);
        }

        [Fact]
        public void ALineWithoutEqualsSignIsRejected()
        {
            Assert.Throws<IndexOutOfRangeException>(() => new IniReaderProjectInfo().GetProjectInfo("name"));
        }
    }
}
