/*
 * Tests the built-in SSH host key fingerprint lookup: which server types a central unit's RSA key
 * is checked against, that a relay server gets none, and that other key types are refused.
 */
using System.Linq;
using be.cyladex.communication.Interfaces;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.Classes.Exceptions;
using Xunit;

namespace Program.Tests
{
    public class SshFingerProviderTests
    {
        // The host key check of a connection to a central unit: the built-in RSA fingerprints,
        // G2 before G3.
        [Fact]
        public void CentralUnitRsaKeyGetsTheG2AndG3Fingerprints()
        {
            var fingers = new InternalSshFingerProvider().GetSshFinger("cu", "ssh-rsa", Category.Doip);

            // Three fingerprints come back in this order, and only their server types are
            // compared, so the fingerprint values themselves are not checked here.
            Assert.Equal(new[] { ServerType.G2, ServerType.G3, ServerType.G3 }, fingers.Select(x => x.Item1).ToArray());
        }

        [Fact]
        public void RelayServerGetsNoBuiltInFingerprint()
        {
            Assert.Empty(new InternalSshFingerProvider().GetSshFinger("relay", "ssh-rsa", Category.ServerName));
        }

        [Fact]
        public void NonRsaKeyOfCentralUnitIsRefused()
        {
            Assert.Throws<FingerPrintForKeySignatureNotFoundException>(
                () => new InternalSshFingerProvider().GetSshFinger("cu", "ssh-ed25519", Category.Doip));
        }
    }
}
