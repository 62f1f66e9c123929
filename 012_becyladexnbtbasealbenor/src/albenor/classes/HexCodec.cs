using System;
using System.Globalization;

using be.cyladex.nbtbase.albenor.exceptions;

namespace be.cyladex.nbtbase.albenor.albenor.classes
{
    /// <summary>
    /// This class allows you to convert hexadecimal to string and viceversa
    /// </summary>
    static class HexCodec
    {
        /// <summary>
        /// Converts a byte (hex) to string (converts a byte to string containing Hex characters)
        /// Returns eg 0A, 04, 20, FF, 01, A2, B1
        /// </summary>
        public static string ByteToHexString(byte x)
        {
            try
            {
                string hex = x.ToString("X");
                if (hex == "0")
                {
                    hex = "";
                }
                if (hex.Length > 1)
                {
                    return hex;
                }
                else
                {
                    return "0" + hex;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Converts a string (in Hex characters!) to a Byte(HEX)
        /// </summary>
        public static byte HexStringToByte(string hex)
        {
            try
            {
                if (hex.StartsWith("0x"))    // remove "0x" if present
                {
                    hex = hex.Substring(2);
                }
                if (hex.Length > 2)
                {
                    throw new InvalidCharacterException();
                }
                else
                {
                    return (byte)int.Parse(hex, NumberStyles.HexNumber);
                }
            }
            catch (InvalidCharacterException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new InvalidCharacterException();
            }
        }

        /// <summary>
        /// Converts a string (in Hex characters!) to a Byte(HEX). On error returns "errorValue"
        /// </summary>
        public static byte HexStringToByte(string hex, byte errorValue)
        {
            try
            {
                return HexStringToByte(hex);
            }
            catch (Exception)
            {
                return errorValue;
            }
        }

        ///<summary>
        /// Converts a string with digits (0-9) to a Byte(HEX). On error returns "errorValue"
        /// </summary>
        public static byte AsciiStringToByte(string ascii, byte errorValue)
        {
            try
            {
                if (ascii == null || ascii.Trim() == "")
                {
                    return errorValue;
                }
                else
                {
                    return byte.Parse(ascii);
                }
            }
            catch (Exception)
            {
                return errorValue;
            }
        }
    }
}
