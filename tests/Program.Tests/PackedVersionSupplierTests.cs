/*
 * Checks the suppliers that read versions of the bundles packed under a program root. Each test
 * builds a fresh temporary root with a bin folder for one bundle.
 */
using System;
using System.IO;
using be.cyladex.nbtbase;
using Xunit;

namespace Program.Tests
{
    public class PackedVersionSupplierTests
    {
        private static string NewRoot()
        {
            // A GUID in "N" format gives a unique folder name without hyphens.
            return Path.Combine(Path.GetTempPath(), "packed-" + Guid.NewGuid().ToString("N"));
        }

        // The firmware bundle shipped with the program, as the upgrade of a central unit reads it.
        [Fact]
        public void FirmwareVersionComesFromTheBundleFileName()
        {
            var root = NewRoot();
            var dir = Directory.CreateDirectory(root + "\\bin\\firmware-bundle");
            // The file is empty because only its name is read; the expected Version is 1.2.0,
            // without the trailing "-1".
            File.WriteAllText(Path.Combine(dir.FullName, "firmware-bundle-1.2.0-1.noarch.rpm"), "");

            var supplier = new PackedFirmwareVersionSupplier(root);

            Assert.Equal(new Version(1, 2, 0), supplier.GetPackedFirmwareVersion());
            Assert.Equal("firmware-bundle-1.2.0-1.noarch.rpm", supplier.GetPackedFirmware().Name);
        }

        [Fact]
        public void MissingTunnelBundleIsReported()
        {
            var root = NewRoot();
            Directory.CreateDirectory(root + "\\bin\\tunnel-bundle");

            // Assert.Throws requires exactly Exception, so a derived exception type would fail the
            // test.
            Assert.Throws<Exception>(() => new PackedTunnelVersionSupplier(root).GetPackedTunnelVersion());
        }
    }
}
