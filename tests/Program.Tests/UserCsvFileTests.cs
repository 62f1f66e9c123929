/*
 * Round-trips UserCsv records through ExportCsv and ImportCsv on a temporary file, and checks that
 * ImportCsv refuses a row whose field count differs from the header's. Each test instance gets its
 * own file name, and Dispose removes that file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using be.cyladex.nbtbase.csv;
using be.cyladex.nbtfile.csv;
using Xunit;

namespace Program.Tests
{
    public class UserCsvFileTests : IDisposable
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");

        public void Dispose()
        {
            if (File.Exists(_path)) File.Delete(_path);
        }

        [Fact]
        public void ExportedUsersAreImportedBackRowByRowInColumnOrder()
        {
            var users = new List<UserCsv>
            {
                new UserCsv { Name = "Anna", ProximityTag = "12", ProximityCard = "34", GroupId = "2", Email = "anna@example.org" },
                new UserCsv { Name = "Bert;Jr", HasPin = "True", Pincode = "1234" },
            };

            new ExportCsv().ExportToCsv(users, _path);
            var rows = new ImportCsv().ImportFromCsv(_path);

            // Import returns raw lines rather than parsed records: the header plus one line per
            // exported user.
            Assert.Equal(3, rows.Count);
            Assert.StartsWith("Name;ProximityTag;ProximityCard;GroupId;", rows[0]);
            // Properties left unset come out as empty fields, so Anna's row keeps all twelve
            // columns.
            Assert.Equal("Anna;12;34;2;;anna@example.org;;;;;;", rows[1]);
            // The separator is taken out of a value, so the row keeps its columns.
            Assert.Equal("BertJr;;;;;;;;True;;1234;", rows[2]);
        }

        [Fact]
        public void ImportRefusesARowWithOtherFieldsThanTheHeader()
        {
            File.WriteAllLines(_path, new[] { "Name;GroupId;Email", "Anna;2;anna@example.org", "Bert;3" });

            var ex = Assert.Throws<ArgumentException>(() => new ImportCsv().ImportFromCsv(_path));

            Assert.Contains("Line 3", ex.Message);
        }
    }
}
