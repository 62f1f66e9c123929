/*
 * Tests OpusTable's Merge, which brings a local table or room in line with a source and reports
 * each change to an IObserver<ItemChanged>. Recorder turns every notification into a string, so
 * the tests can compare the order of reports. Table and Room build minimal tables whose device and
 * miscellaneous-function lists start empty. Tests then set those lists to null to exercise a
 * failing merge and a missing key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.interfaces;
using Xunit;

namespace Program.Tests
{
    using OpusRoom = OpusTable.Room;
    using OpusFunction = OpusTable.Function;

    public class OpusTableMergeTests
    {
        /// <summary>
        /// Records OnNext as the change type plus the runtime type name of the changed object, such
        /// as "Add Room". Errors and completion are recorded as "error" and "done".
        /// </summary>
        private class Recorder : IObserver<ItemChanged>
        {
            public readonly List<string> Seen = new List<string>();
            public void OnNext(ItemChanged value) => Seen.Add(value.ChangeType + " " + value.ChangedItemOjbect.GetType().Name);
            public void OnError(Exception error) => Seen.Add("error");
            public void OnCompleted() => Seen.Add("done");
        }

        private static OpusTable.OpusTable Table(params OpusRoom[] rooms)
        {
            // All three lists start non-null, so only a test that sets one to null sees that case.
            return new OpusTable.OpusTable { Rooms = rooms.ToList(), Devices = new List<OpusTable.Device>(), MiscellaneousFunctions = new List<OpusFunction>() };
        }

        private static OpusRoom Room(int index, params OpusFunction[] functions)
        {
            return new OpusRoom { Index = index, Funtions = functions.ToList() };
        }

        // Loading a newer opus table into the project reports what came and went.
        [Fact]
        public void MergeReportsRemovedAndAddedRoomsAndFunctions()
        {
            var local = Table(Room(1), Room(2));
            var recorder = new Recorder();

            // The source keeps room 1 with one new function, drops room 2 and adds room 3. The
            // expected reports are therefore Remove Room, Add Function, Add Room, then done.
            local.Merge(Table(Room(1, new OpusFunction { Load = 5, Central = 1, FunctionType = 1 }), Room(3)), recorder);

            Assert.Equal(new[] { "Remove Room", "Add Function", "Add Room", "done" }, recorder.Seen);
            Assert.Equal(new[] { 1, 3 }, local.Rooms.Select(x => x.Index));
        }

        [Fact]
        public void AFailedMergeIsReportedAndStillCompletes()
        {
            var recorder = new Recorder();
            var broken = Table(Room(1));
            // A source with null Devices makes the merge fail. The observer is expected to see the
            // error and then still be completed.
            broken.Devices = null;

            Table(Room(1)).Merge(broken, recorder);

            Assert.Equal(new[] { "error", "done" }, recorder.Seen);
        }

        // A table read from JSON without the miscellaneous functions key still brings its rooms.
        [Fact]
        public void ATableWithoutMiscellaneousFunctionsIsMerged()
        {
            var local = Table(Room(1));
            var recorder = new Recorder();
            var source = Table(Room(1), Room(2));
            // With null miscellaneous functions, only room 2's Add Room is expected before done.
            source.MiscellaneousFunctions = null;

            local.Merge(source, recorder);

            Assert.Equal(new[] { "Add Room", "done" }, recorder.Seen);
            Assert.Equal(new[] { 1, 2 }, local.Rooms.Select(x => x.Index));
        }

        // A room merged with no observer, as its signature allows, still takes the source's
        // functions: the one it lacked comes and the one the source lacks goes.
        [Fact]
        public void ARoomMergedWithoutAnObserverTakesTheSourcesFunctions()
        {
            var local = Room(1, new OpusFunction { Load = 4, Central = 1, FunctionType = 1 });

            // No observer is given. Load 4 must go and load 5 must come all the same.
            local.Merge(Room(1, new OpusFunction { Load = 5, Central = 1, FunctionType = 1 }), null);

            Assert.Equal(new short[] { 5 }, local.Funtions.Select(x => x.Load));
        }
    }
}
