/*
 * Byte-pattern matching over raw buffers: Compare tests a needle at one fixed offset, while Find
 * scans a bounded window for the first full match.
 */
using System;

namespace VideoImageProvider
{
    internal static class ByteArrayUtility
    {
        public static bool Compare(byte[] array, byte[] needle, int startIndex)
        {
            int c = needle.Length;
            int d = 0;
            int s = startIndex;
            while (d < c)
            {
                if (array[s] != needle[d])
                {
                    return false;
                }
                d++;
                s++;
            }

            return true;
        }

        /// <summary>
        /// Finds a byte pattern in the array.
        /// </summary>
        /// <returns>-1 when not found</returns>
        public static int Find(byte[] array, byte[] needle, int startIndex, int sourceLength)
        {
            int needleMatchLenght = needle.Length;
            while (sourceLength >= needleMatchLenght)
            {
                // The window only holds start positions where the whole needle still fits. For
                // example, with sourceLength 10 and a 3-byte needle, candidates run from
                // startIndex to startIndex + 7.
                int searchResultIdx = Array.IndexOf(array, needle[0], startIndex, sourceLength - needleMatchLenght + 1);
                if (searchResultIdx == -1) return -1;

                int i = 0;
                for (int j = searchResultIdx; i < needleMatchLenght && array[j] == needle[i]; i++, j++) ;
                if (i == needleMatchLenght) return searchResultIdx;

                // Shrinks the window by the bytes now behind the search, including the failed
                // candidate, before searching again from the next byte.
                sourceLength -= searchResultIdx - startIndex + 1;

                startIndex = searchResultIdx + 1;
            }

            return -1;
        }
    }
}
