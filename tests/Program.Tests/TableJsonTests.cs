/*
 * Round-trips a display table through the generator that writes it as a JSON string and the
 * deserializer that reads it back, checking that devices and rooms keep their visibility and sort
 * order.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.pentus;
using Table.Generator.Deserializer;
using Table.Generator.Serializer;
using Xunit;

namespace Program.Tests
{
    using PentusTable = be.cyladex.pentus.PentusTable;

    public class TableJsonTests
    {
        // A display's table kept in the project file as JSON, read back when the project opens.
        [Fact]
        public void PentusTableKeepsEditorStateThroughItsJsonForm()
        {
            var table = new PentusTable
            {
                Devices = { new Device { DeviceAddress = new DeviceAddress { Load = 7 }, RoomIds = { 1, 2 }, Name = "lamp", IsVisible = true, SortOrder = 4 } },
                Rooms = { new Room { Id = 1, Name = "hall", IsVisible = true, SortOrder = 2 } }
            };
            // FILE mode asks for the form of the string that is kept in the project file.
            var json = new TableToStringGenerator<PentusTable, PentusTable, object>(new TableContainer<PentusTable, PentusTable, object>())
                .GetArtifact(table, null, ArtifactMode.FILE);

            var read = new TableAsStringToOpusTable<PentusTable>().GetTable(json);

            // Whole-table equality is checked first, then the editor fields one by one, so a
            // failure shows which value was lost.
            Assert.Equal(table, read);
            Assert.Equal((true, 4), (read.Devices[0].IsVisible, read.Devices[0].SortOrder));
            Assert.Equal((true, 2), (read.Rooms[0].IsVisible, read.Rooms[0].SortOrder));
        }
    }
}
