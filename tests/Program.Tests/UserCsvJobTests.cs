using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.csv;
using be.cyladex.nbtfile.csv;
using be.cyladex.nbtfile.csv.extensions;
using be.cyladex.nbtfile.users;
using Xunit;

namespace Program.Tests
{
    // Users > Export and Import as the main window joins them: User rows to UserCsv, the export
    // checker, the file, then row by row through the import checker against the user table.
    public class UserCsvJobTests : IDisposable
    {
        private const string Header = "Name;ProximityTag;ProximityCard;GroupId;AllowAccessLogging;Email;CloudRole;IsSystemIntegrator;HasPin;PrefixPincode;Pincode;ExpireDate";
        private readonly string _path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");

        public void Dispose()
        {
            if (File.Exists(_path)) File.Delete(_path);
        }

        private static UserTable TableWithGroup()
        {
            var table = new UserTable();
            table.AddGroup("Family");
            return table;
        }

        private List<User> Import(UserTable table, out List<string> logs)
        {
            var rows = new ImportCsv().ImportFromCsv(_path).Skip(1).Select(x => x.FromCsvToUserCsv()).ToList();
            var checker = new UserTableImportChecker(table, rows);
            var users = checker.RetrieveValidUsers();
            logs = checker.Logs;
            return users;
        }

        [Fact]
        public void ExportedUsersAreImportedBackIntoAnotherProject()
        {
            var source = TableWithGroup();
            var anna = new User { Name = "Anna", Group = source.Groups.Values.Last().Address, EmailAddress = "anna@example.org", HasPin = true, Pincode = "1234", AllowLogging = true };
            anna.PortaAccessItems.Add(new PortaAccessItem { ItemType = PortaAccessItem.Type.Card, Number = 34 });
            anna.PortaAccessItems.Add(new PortaAccessItem { ItemType = PortaAccessItem.Type.Tag, Number = 12 });
            source.AddUser(anna);
            source.AddUser(new User { Name = " " });
            // A lone card goes to the card column and comes back a card.
            var bert = new User { Name = "Bert", Group = source.Groups.Values.Last().Address };
            bert.PortaAccessItems.Add(new PortaAccessItem { ItemType = PortaAccessItem.Type.Card, Number = 42 });
            source.AddUser(bert);

            var rows = source.Users.Values.Where(x => x.Address.mNr != 0).Select(x => x.SortPortaItems().ConvertTo<UserCsv, User>()).ToList();
            new ExportCsv().ExportToCsv(UserTableExportChecker.ValidateUserData(rows), _path);
            var users = Import(TableWithGroup(), out var logs);

            // The blank-named user is left out; the no-access role is written by its enum name.
            Assert.Equal(3, File.ReadAllLines(_path).Length);
            Assert.StartsWith("Bert;;42;", File.ReadAllLines(_path)[2]);
            Assert.Equal("NoAccess", File.ReadAllLines(_path)[1].Split(';')[6]);
            Assert.Empty(logs);
            Assert.Equal(2, users.Count);
            var user = users[0];
            Assert.Equal(new[] { "Anna", "anna@example.org", "1234", "0-249-1" }, new[] { user.Name, user.EmailAddress, user.Pincode, user.Group.ToString() });
            Assert.True(user.HasPin && user.AllowLogging);
            Assert.Equal(new[] { "Card:34", "Tag:12" }, user.PortaAccessItems.Select(x => x.ItemType + ":" + x.Number));
            Assert.Equal(new[] { "Card:42" }, users[1].PortaAccessItems.Select(x => x.ItemType + ":" + x.Number));
        }

        // A bad value is taken out of the row (the user stays: access items / e-mail / group
        // number) and the log says why; a name that two rows share drops both.
        [Theory]
        [InlineData("Carl;77;77;0-249-1;False;;;False;False;;;0", "tag/card is removed", "/-/1")]
        [InlineData("Carl;5;;0-249-1;False;carl-at-example;;False;False;;;0", "email is removed", "Tag:5/null/1")]
        [InlineData("Carl;5;;0-249-9;False;;;False;False;;;0", "has no group", "Tag:5/-/0")]
        [InlineData("Carl;1;;0-249-1;False;;;False;False;;;0|Carl;2;;0-249-1;False;;;False;False;;;0", "is not unique", null)]
        public void ImportRepairsOrDropsABadRow(string rows, string reason, string kept)
        {
            File.WriteAllLines(_path, new[] { Header }.Concat(rows.Split('|')));

            var users = Import(TableWithGroup(), out var logs);

            Assert.Contains(logs, x => x.Contains(reason));
            Assert.Equal(kept, users.Select(x => string.Join(",", x.PortaAccessItems.Select(i => i.ItemType + ":" + i.Number)) + "/" + (x.EmailAddress == null ? "null" : x.EmailAddress == "" ? "-" : x.EmailAddress) + "/" + x.Group.mNr).SingleOrDefault());
        }

        // Two rows with one tag: the first row keeps it, the later row loses it and the log says so.
        [Fact]
        public void ALaterRowWithTheSameTagLosesIt()
        {
            File.WriteAllLines(_path, new[] { Header, "Anna;5;;0-249-1;False;;;False;False;;;0", "Bert;5;;0-249-1;False;;;False;False;;;0" });

            var users = Import(TableWithGroup(), out var logs);

            Assert.Contains(logs, x => x.Contains("=== Entry 3 ===") && x.Contains("User Bert's Proximity Tag is removed"));
            Assert.Equal(new[] { "Anna:Tag:5", "Bert:" }, users.Select(x => x.Name + ":" + string.Join(",", x.PortaAccessItems.Select(i => i.ItemType + ":" + i.Number))));
        }
    }
}
