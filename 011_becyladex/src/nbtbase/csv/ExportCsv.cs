using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using be.cyladex.nbtbase.csv.annotations;

namespace be.cyladex.nbtbase.csv
{
    /// <summary>
    /// Writes rows to a CSV file (UTF-8, separator ';'): a header of the property names, then one
    /// row per item, with the columns in Position order (position, then index), the order in
    /// which ImportCsv and FromCsvToUserCsv read them back. A null value is written empty.
    /// </summary>
    public class ExportCsv
    {
        public void ExportToCsv<T>(IEnumerable<T> items, string path)
        {
            var props = typeof(T).GetProperties()
                .Where(p => p.GetCustomAttribute<Position>() != null)
                .OrderBy(p => p.GetCustomAttribute<Position>().PositionValue)
                .ThenBy(p => p.GetCustomAttribute<Position>().IndexValue)
                .ToList();

            var sb = new StringBuilder();
            sb.AppendLine(string.Join(ImportCsv.Separator.ToString(), props.Select(p => p.Name)));
            foreach (var item in items)
            {
                // The separator and line breaks would split the row, so they are left out of the
                // values.
                sb.AppendLine(string.Join(ImportCsv.Separator.ToString(), props.Select(p =>
                    (p.GetValue(item)?.ToString() ?? "").Replace(ImportCsv.Separator.ToString(), "").Replace("\r", "").Replace("\n", ""))));
            }
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(true));
        }
    }
}
