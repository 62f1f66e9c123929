/*
 * Checks byte content against an expected MD5 checksum written as lowercase hex without dashes.
 */
namespace Cyladex.Doip.Connection.Extensions {
    using System;
    using System.IO;
    using System.Security.Cryptography;

    public static class ByteArrayEx {
        public static Boolean IsFileContentValid(this byte[] content, string checkSum) {
            // A null or empty checksum skips the check and counts as valid.
            if (string.IsNullOrEmpty(checkSum))
                return true;

            var checksum = GetMd5Checksum(content);
            // The comparison is ordinal and case-sensitive, so an uppercase hex checksum never
            // matches.
            return checkSum.Equals(checksum);
        }

        static String GetMd5Checksum(this byte[] stream) {
            try {
                using (MD5 md5 = MD5.Create()) {
                    return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
                }
            }
            catch {
                // Any hashing failure yields an empty string, which no non-empty checksum can
                // equal.
                return "";
            }
        }
    }
}
