/*
 * Tests PentusTable, a protobuf message, through a byte round trip, descriptor checks, nanopb
 * field options, Merge, Clone ordering and the visibility filters. The helpers build devices on
 * central unit 1, component type 1, so devices differ only by load, room, sort order and
 * visibility.
 */
using System;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.pentus;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Xunit;

namespace Program.Tests
{
    using PentusTable = be.cyladex.pentus.PentusTable;

    public class PentusTableTests
    {
        private static DeviceAddress Address(uint load)
        {
            return new DeviceAddress { CentralUnitNumber = 1, ComponentType = 1, Load = load };
        }

        private static Device NewDevice(uint load, uint room, int sortOrder, bool visible = true)
        {
            // Each device gets one room and the name "d" plus its load.
            return new Device { DeviceAddress = Address(load), RoomIds = { room }, Name = "d" + load, IsVisible = visible, SortOrder = sortOrder };
        }

        // The settings file sent to a display: the table's binary form.
        [Fact]
        public void TableComesBackFromItsBinaryForm()
        {
            var table = new PentusTable
            {
                OwnDisplayAddress = Address(9),
                Devices = { NewDevice(3, 1, 1) },
                Rooms = { new Room { Id = 1, Name = "Kitchen" } },
                PentusConfiguration = new Config { HasBuzzer = true, DisplayTimeOut = 300 },
                PentusTranslations = new Translations { Weekday = { new WeekdayTranslation { WeekdayName = "Mon" } }, OkName = "OK" }
            };

            // Protobuf messages compare by value, so any field lost in encoding makes the Equal
            // assert fail.
            var read = PentusTable.Parser.ParseFrom(table.ToByteArray());

            Assert.Equal(table, read);
            Assert.Equal("Mon", read.PentusTranslations.Weekday.Single().WeekdayName);
        }

        [Fact]
        public void EveryMessageOfTheSchemaIsItsOwnClrType()
        {
            // For each message type, an instance built from its ClrType must report the very same
            // descriptor object.
            foreach (MessageDescriptor message in PentusTableReflection.Descriptor.MessageTypes)
                Assert.Same(message, ((IMessage) Activator.CreateInstance(message.ClrType)).Descriptor);
        }

        [Fact]
        public void FieldSizesComeFromTheNanopbOptions()
        {
            // Reads the nanopb extension from the options of Device's icon field.
            var icon = Device.Descriptor.FindFieldByName("icon").GetOptions().GetExtension(NanopbExtensions.Nanopb);

            Assert.Equal(IntSize.Is16, icon.IntSize);
            Assert.True(icon.LongNames);
        }

        [Fact]
        public void MergeKeepsLocalOrderAndDropsWhatTheReferenceLacks()
        {
            var local = new PentusTable
            {
                Rooms = { new Room { Id = 1, Name = "old", IsVisible = false, SortOrder = 5 }, new Room { Id = 2, Name = "gone" } },
                Devices = { NewDevice(3, 1, 7, visible: false) }
            };
            var reference = new PentusTable
            {
                Rooms = { new Room { Id = 1, Name = "new", IsVisible = true } },
                Devices = { NewDevice(3, 2, 0), NewDevice(4, 1, 0) }
            };

            // Merge is called with a null second argument.
            local.Merge(reference, null);

            var room = local.Rooms.Single();
            // Room 1 takes its name "new" from the reference but keeps the local IsVisible false
            // and SortOrder 5; room 2, which the reference lacks, is dropped.
            Assert.Equal(("new", false, 5), (room.Name, room.IsVisible, room.SortOrder));
            // Device 3 takes its room list {2} from the reference and keeps the local hidden state
            // and sort order 7.
            Assert.Equal(new uint[] { 2 }, local.Devices[0].RoomIds);
            Assert.Equal((false, 7), (local.Devices[0].IsVisible, local.Devices[0].SortOrder));
            // Device 4, present only in the reference, is added, so the count is 2.
            Assert.Equal(2, local.Devices.Count);
        }

        [Fact]
        public void CloneSortsRoomsAndDevicesBySortOrder()
        {
            var table = new PentusTable
            {
                Rooms = { new Room { Id = 1, SortOrder = 2 }, new Room { Id = 2, SortOrder = 1 } },
                Devices = { NewDevice(3, 1, 2), NewDevice(4, 1, 1) }
            };

            // Sort orders 2 and 1 put room 2 first, and devices with loads 4 and 3 come out in
            // that order.
            var clone = (PentusTable) ((ICloneable) table).Clone();

            Assert.Equal(new uint[] { 2, 1 }, clone.Rooms.Select(x => x.Id));
            Assert.Equal(new uint[] { 4, 3 }, clone.Devices.Select(x => x.DeviceAddress.Load));
        }

        [Fact]
        public void HiddenDeviceStaysOnlyWhenAButtonUsesIt()
        {
            var table = new PentusTable
            {
                Rooms = { new Room { Id = 1, IsVisible = true }, new Room { Id = 2, IsVisible = true } },
                Devices = { NewDevice(3, 1, 1, visible: false), NewDevice(4, 2, 2, visible: false) }
            };

            // Both devices are hidden, and the only address passed is TTAdres(1, 1, 4), so device
            // 3 is removed and room 1, left empty, is filtered out next.
            table.FilterNonVisibleElements(new[] { new TTAdres(1, 1, 4) }).FilterEmptyRooms();

            Assert.Equal(4u, table.Devices.Single().DeviceAddress.Load);
            Assert.Equal(2u, table.Rooms.Single().Id);
        }
    }
}
