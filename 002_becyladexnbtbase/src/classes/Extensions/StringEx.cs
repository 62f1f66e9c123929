/*
 * Splits a string around each occurrence of a delimiter and returns the pieces in order. Each
 * matched delimiter is kept as its own part between the text segments. Every part records its
 * start index and an exclusive stop index.
 */
using System;
using System.Collections.Generic;

namespace be.cyladex.nbtbase.Classes.Extensions
{
    /// <summary>
    /// StopIndex is exclusive, so Part is the text from StartIndex up to but not including
    /// StopIndex.
    /// </summary>
    public class StringPartInfo
    {
        public string Part { get; set; }
        public int StartIndex { get; set; }
        public int StopIndex { get; set; }
    }

    public static class StringEx
    {
        public static List<StringPartInfo> GetStringSplits(this string text, string split, bool caseSensitive=true)
        {
            // A null or empty delimiter returns the whole text as one part; text itself must not
            // be null here or below.
            if (string.IsNullOrEmpty(split))
                return new List<StringPartInfo> {
                    new StringPartInfo
                    {
                        Part = text,
                        StartIndex = 0,
                        StopIndex = text.Length
                    }
                };
            var result = new List<StringPartInfo>();
            var match = split.ToCharArray();
            var data = text.ToCharArray();
            var dataIndex = 0;
            var matchIndex = 0;
            var delimitedStartIndex = 0;

            while (dataIndex < data.Length)
            {
                // In case-insensitive mode the two characters are compared after char.ToLower.
                if (match[matchIndex] == data[dataIndex] || (!caseSensitive &&(char.ToLower(match[matchIndex]) == char.ToLower(data[dataIndex]))))
                {
                    if (matchIndex == match.Length - 1)
                    {
                        // The text between the previous match and this one is added only when it
                        // is not empty, so adjacent delimiters produce no empty parts.
                        if (dataIndex - match.Length + 1 != delimitedStartIndex)
                            result.Add(new StringPartInfo { 
                                Part = new string(data, delimitedStartIndex, (dataIndex - match.Length + 1) - delimitedStartIndex),
                                StartIndex=delimitedStartIndex,
                                StopIndex= dataIndex - match.Length + 1
                            });

                        // The delimiter part keeps the casing found in the text, not the casing of
                        // split.
                        result.Add(new StringPartInfo
                        {
                            Part = new string(data, dataIndex - matchIndex, ((dataIndex + 1) - (dataIndex - matchIndex))),
                            StartIndex = dataIndex - matchIndex,
                            StopIndex = dataIndex + 1
                        });
                        matchIndex = 0;
                        // Scanning resumes after the match, so matches never overlap: "aaa" split
                        // on "aa" gives "aa" and then "a".
                        delimitedStartIndex = dataIndex + 1;
                    }
                    else
                    {
                        matchIndex += 1;
                    }
                    dataIndex += 1;
                }
                else
                {
                    // On a mismatch the scan restarts one character after where the partial match
                    // began. For example, "aab" split on "ab" fails at index 1, retries from index
                    // 1, and returns "a" (0–1) and "ab" (1–3).
                    dataIndex = dataIndex - matchIndex + 1;
                    matchIndex = 0;
                }
            }

            // Any text left after the last match is appended; empty text with a non-empty
            // delimiter returns an empty list.
            if (delimitedStartIndex != data.Length)
            {
                result.Add(new StringPartInfo
                {
                    Part = new string(data, delimitedStartIndex, data.Length - delimitedStartIndex),
                    StartIndex = delimitedStartIndex,
                    StopIndex = data.Length
                });
            }
            return result;
        }
    }
}
