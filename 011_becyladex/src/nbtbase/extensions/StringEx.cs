/*
 * Parses a space-separated list of name=value pairs into a dictionary. A token is kept only if
 * splitting it on '=' leaves exactly two non-empty parts, so "a==b" yields a→b, while "a=b=c" and
 * "a" are skipped. A repeated name keeps its last value.
 */
using System;
using System.Collections.Generic;

namespace be.cyladex.nbtbase.extensions
{
    public static class StringEx
    {
        static char[] SplitChars = new char[] { ' ' };
        static char[] SplitPairChars = new char[] { '=' };

        public static IDictionary<string, string> ProjectsPathsStringToDictionary(this string pathsAsString)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            string[] splittedElems =pathsAsString.Split(SplitChars, StringSplitOptions.RemoveEmptyEntries);

            foreach (var elem in splittedElems)
            {
                var parts = elem.Split(SplitPairChars, StringSplitOptions.RemoveEmptyEntries);

                if(parts.Length == 2)
                    result[parts[0]] = parts[1];
            }

            return result;
        }
    }
}
