/*
 * String conversions used by the serializers: fixed-size and null-terminated UTF-16 OLED
 * encodings, a mapping from system type name to number, plain UTF-16 bytes, and a Base64 SHA-1
 * password hash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace be.cyladex.NbtSerializers.Extensions
{
    public static class StringEx
    {
        public static byte[] FormatOLEDText(this string text)
        {
            // At most 8 characters are kept, which take at most 16 bytes as UTF-16, so the copy
            // always fits the buffer. Shorter text is zero-padded: "Lamp" gives 8 text bytes and 8
            // zeros.
            var maxLength = 8;

            if (text.Length > maxLength)
            {
                text = text.Substring(0, maxLength);
            }

            var encodedTextArray = Encoding.Unicode.GetBytes(text);

            var result = new byte[16];
            encodedTextArray.CopyTo(result, 0);

            return result;
        }

        public static byte[] ToOledBytes(this string text)
        {
            var list = new List<byte>();
            if (text.Length > 0)
            {
                // Only the first 14 UTF-16 bytes (7 characters) are kept. "Hello" gives 10 bytes,
                // making 12 with the two zeros below; empty text gives just the two zeros.
                var characters = Encoding.Unicode.GetBytes(text);
                //Keep text in range
                for (var i = 0; i < characters.Length && i < 14; i++)
                {
                    list.Add(characters[i]);
                }
            }

            //Add argument nul byte and terminating nul byte
            list.Add(0x00);
            list.Add(0x00);

            return list.ToArray();
        }

        public static int ToSystemTypeValue(this string systemType)
        {
            // Matching is exact and case-sensitive: "standard", "pwm" and "passthrough" map to 0,
            // 1 and 2. Any other value, including "PWM", throws.
            if (systemType == "standard")
            {
                return 0;
            }

            if (systemType == "pwm")
            {
                return 1;
            }

            if (systemType == "passthrough")
            {
                return 2;
            }

            throw new NotImplementedException("Mapping for system type " + systemType + " to value is not implemented");
        }

        /// <summary>
        /// Returns UTF-16 little-endian bytes with no byte order mark.
        /// </summary>
        public static byte[] ToUniBytes(this string content)
        {
            return Encoding.Unicode.GetBytes(content);
        }

        public static string ToPasswordHash(this string userPassword)
        {
            var ascii = new ASCIIEncoding();
            var hashAlg = new SHA1CryptoServiceProvider();
            // Surrounding whitespace is trimmed before hashing, so " secret " and "secret" hash
            // alike. ASCIIEncoding turns non-ASCII characters into '?', and the 20-byte SHA-1
            // result comes back as 28 Base64 characters.
            var data = hashAlg.ComputeHash(ascii.GetBytes(userPassword.Trim()));
            return Convert.ToBase64String(data);
        }
    }
}
