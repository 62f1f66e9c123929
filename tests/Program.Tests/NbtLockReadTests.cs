/*
 * Checks that NbtLockRead, built with a cooldown argument of 60 around a counting inner reader,
 * passes the first read of an entry through. It must then reject an immediate second read of the
 * same entry with an exception whose message is "Cooldown", without calling the inner reader
 * again.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.NbtSerializers.NbtReader;
using Xunit;

namespace Program.Tests
{
    public class NbtLockReadTests
    {
        private sealed class CountingReader : INbtReader<string, string>
        {
            public int Reads;
            public IObservable<LogEntry> LogStream => Observable.Empty<LogEntry>();
            public IObservable<object> UserInteractionStream => Observable.Empty<object>();

            public Task<string> ApplyRead(string entry, IProgress<ProgressInfo> progress, CancellationToken cancellationToken)
            {
                // Reads is incremented on every forwarded call, so it equals the number of reads
                // that reached this reader.
                Reads++;
                return Task.FromResult(entry);
            }

            public void Dispose()
            {
            }
        }

        [Fact]
        public async Task ASecondReadWithinTheCooldownFailsWithoutReadingAgain()
        {
            var inner = new CountingReader();
            var reader = new NbtLockRead<Exception, string, string>(60, inner);

            Assert.Equal("a.nbt", await reader.ApplyRead("a.nbt"));
            var error = await Assert.ThrowsAsync<Exception>(() => reader.ApplyRead("a.nbt"));

            Assert.Equal("Cooldown", error.Message);
            // A count of 1 shows that the rejected second call never reached the inner reader.
            Assert.Equal(1, inner.Reads);
        }
    }
}
