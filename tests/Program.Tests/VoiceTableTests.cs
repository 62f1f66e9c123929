/*
 * Tests VoiceTable's merge and its export filter on tables built in memory. A Recorder observer
 * keeps each change type it is told about, in the order received.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.interfaces;
using Xunit;

namespace Program.Tests
{
    using VoiceRoom = VoiceTable.Room;
    using VoiceFunction = VoiceTable.Function;

    public class VoiceTableTests
    {
        /// <summary>
        /// OnError rethrows, so an error reported during the merge fails the test.
        /// </summary>
        private class Recorder : IObserver<ItemChanged>
        {
            public readonly List<Change> Seen = new List<Change>();
            public void OnNext(ItemChanged value) => Seen.Add(value.ChangeType);
            public void OnError(Exception error) => throw error;
            public void OnCompleted() { }
        }

        private static VoiceTable.VoiceTable Table(params VoiceRoom[] rooms)
        {
            return new VoiceTable.VoiceTable { Rooms = rooms.ToList() };
        }

        private static VoiceFunction Function(short load, string name)
        {
            // Every function shares Central 1 and FunctionType 1, so only Load and Name tell them
            // apart.
            return new VoiceFunction { Central = 1, FunctionType = 1, Load = load, Name = name };
        }

        // Regenerating the voice table merges it into the project's copy.
        [Fact]
        public void MergeAddsNewFunctionsThenRemovesVanishedOnes()
        {
            var local = Table(new VoiceRoom { Index = 1, Funtions = new List<VoiceFunction> { Function(1, "a") } });
            var recorder = new Recorder();

            // Room 1 is in both tables: Load 1 is missing from the new table and Load 2 is new in
            // it, so the recorder should see one Add and then one Remove.
            local.Merge(Table(new VoiceRoom { Index = 1, Funtions = new List<VoiceFunction> { Function(2, "b") } }), recorder);

            Assert.Equal(new List<Change> { Change.Add, Change.Remove }, recorder.Seen);
            Assert.Equal(new short[] { 2 }, local.Rooms.Single().Funtions.Select(x => x.Load));
        }

        [Fact]
        public void HiddenRoomsAndUnnamedFunctionsAreNotExported()
        {
            // Load 1 has an empty name, Load 3 a null name, and Load 4 sits in hidden room 3, so
            // only Load 2 should be left.
            var table = Table(
                new VoiceRoom { Index = 1, IsVisble = true, Funtions = new List<VoiceFunction> { Function(1, ""), Function(2, "b") } },
                new VoiceRoom { Index = 2, IsVisble = true, Funtions = new List<VoiceFunction> { Function(3, null) } },
                new VoiceRoom { Index = 3, IsVisble = false, Funtions = new List<VoiceFunction> { Function(4, "d") } });

            table.FilterNonVisibleElements();

            Assert.Equal(new short[] { 2 }, table.Rooms.SelectMany(x => x.Funtions).Select(x => x.Load));
        }
    }
}
