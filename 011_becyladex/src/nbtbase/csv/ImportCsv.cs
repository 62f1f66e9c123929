using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace be.cyladex.nbtbase.csv
{
    /// <summary>
    /// Reads a CSV file (UTF-8, separator ';') as rows of text. The first row is the header; every
    /// other row must have as many fields as the header, or the import is refused with an
    /// ArgumentException naming the row. Blank lines at the end of the file are dropped.
    /// </summary>
    public class ImportCsv
    {
        public const char Separator = ';';

        public List<string> ImportFromCsv(string path)
        {
            var rows = File.ReadAllLines(path, Encoding.UTF8).ToList();

            while (rows.Count > 0 && string.IsNullOrWhiteSpace(rows[rows.Count - 1]))
                rows.RemoveAt(rows.Count - 1);

            if (rows.Count == 0)
                throw new ArgumentException("The CSV file is empty.");

            var fields = CountFields(rows[0]);
            for (int i = 1; i < rows.Count; i++)
            {
                var count = CountFields(rows[i]);
                if (count != fields)
                    throw new ArgumentException($"Line {i + 1} of the CSV file has {count} fields, the header has {fields}.");
            }
            return rows;
        }

        private static int CountFields(string row)
        {
            return row.Count(c => c == Separator) + 1;
        }
    }
}
