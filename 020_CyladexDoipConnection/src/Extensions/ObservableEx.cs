/*
 * Wraps gRPC server-streaming and duplex calls as observables without a cancellation token, and
 * lets any observable be cut short by a token.
 */
using System;
using System.Reactive.Threading.Tasks;
using System.Threading;
using Grpc.Core;
using Cyladex.Doip.Connection.Utils;

namespace Cyladex.Doip.Connection.Extensions {
    public static class ObservableEx {
        public static IObservable<T> AsObservable<T>(this AsyncServerStreamingCall<T> reader) =>
            new GrpcStreamObservable<T>(reader, CancellationToken.None);

        public static IObservable<R> AsObservable<T, R>(this AsyncDuplexStreamingCall<T, R> reader) =>
            new GrpcDuplexStreamObservable<T, R>(reader, CancellationToken.None);

        public static IObservable<T> WithCancellation<T>(this IObservable<T> observable,
            CancellationToken cancellation) {
            // Amb follows whichever source signals first. If the token fires before the stream
            // emits, the result ends with a cancellation error. Once the stream has emitted, later
            // cancellation is ignored.
            return
                System.Reactive.Linq.Observable.Amb(observable,
                    cancellation.AsTask<T>().ToObservable());
        }
    }
}
