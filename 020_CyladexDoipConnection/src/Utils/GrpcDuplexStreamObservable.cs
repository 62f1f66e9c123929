/*
 * Exposes the response stream of a gRPC server-streaming or duplex call as an IObservable that
 * allows a single subscription. Subscribing creates a subscription object that at once starts an
 * async loop, which reads messages and forwards them to the observer. Both the caller's token and
 * the subscription's Dispose cancel that loop through a private token source. End of stream, a
 * NotFound status and cancellation complete the observer, while other errors go to OnError.
 * Dispose finally disposes the call itself.
 */
using Grpc.Core;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Utils
{

    internal class GrpcDuplexStreamObservable<T, R> : IObservable<R>
    {
        private readonly AsyncDuplexStreamingCall<T, R> _reader;
        private readonly CancellationToken _token;

        /// <summary>
        /// 0 until the first Subscribe, then 1. Interlocked.Exchange makes the check and the set
        /// one atomic step, so among concurrent callers exactly one succeeds.
        /// </summary>
        private int _used;

        public GrpcDuplexStreamObservable(AsyncDuplexStreamingCall<T, R> reader, CancellationToken token = default(CancellationToken))
        {
            this._reader = reader;
            this._token = token;
            this._used = 0;
        }

        public IDisposable Subscribe(IObserver<R> observer)
        {
            if (Interlocked.Exchange(ref _used, 1) != 0)
                throw new InvalidOperationException("Subscribe can only be called once. Publish the observable if you want to share the stream");

            return new GrpcDuplexStreamSubscription<T,R>(_reader, observer, _token);
        }
    }

    /// <summary>
    /// Same single-subscription rule as above, for a server-streaming call.
    /// </summary>
    internal class GrpcStreamObservable<T> : IObservable<T>
    {
        private readonly AsyncServerStreamingCall<T> _reader;
        private readonly CancellationToken _token;

        private int _used;

        public GrpcStreamObservable(AsyncServerStreamingCall<T> reader, CancellationToken token = default(CancellationToken))
        {
            this._reader = reader;
            this._token = token;
            this._used = 0;
        }

        public IDisposable Subscribe(IObserver<T> observer)
        {
            if (Interlocked.Exchange(ref _used, 1) != 0)
                throw new InvalidOperationException("Subscribe can only be called once. Publish the observable if you want to share the stream");

            return new GrpcStreamSubscription<T>(_reader, observer, _token);
        }
    }

    internal class GrpcDuplexStreamSubscription<T, R> : IDisposable
    {
        private readonly Task _task;
        private readonly CancellationTokenSource _tokenSource;
        /// <summary>
        /// Set by Run just before it delivers OnCompleted or OnError; Dispose reads it so it does
        /// not cancel a loop that has already finished.
        /// </summary>
        private   bool _completed;
        private readonly AsyncDuplexStreamingCall<T, R> _stream;
        private readonly CancellationTokenRegistration _registration;

        public GrpcDuplexStreamSubscription(AsyncDuplexStreamingCall<T, R> reader, IObserver<R> observer, CancellationToken token)
        {
            _stream = reader;
            _tokenSource = new CancellationTokenSource();

            // If the caller's token is already cancelled, Register runs Cancel at once, so Run
            // sees a cancelled token and completes the observer without reading.
            _registration = token.Register(_tokenSource.Cancel);

            // Run executes synchronously up to its first await, so reading starts before the
            // constructor returns; the task is kept only for Dispose.
            _task = Run(reader, observer, _tokenSource.Token);
        }

        private async Task Run(AsyncDuplexStreamingCall<T, R> stream, IObserver<R> observer, CancellationToken token)
        {
            var reader = stream.ResponseStream;
            while (!token.IsCancellationRequested)
            {
                try
                {
                    if (!await reader.MoveNext(token))
					{
                        break;
                    }
                }
                catch (RpcException e) when (e.StatusCode == StatusCode.NotFound)
                {
                    // A NotFound status is treated as a normal end of the stream, not as an error.
                    break;
                }
                catch (OperationCanceledException )
                {
                    break;
                }
                catch (Exception e)
                {
                    // Any other failure, including an RpcException with another status, is
                    // reported once via OnError and returns without OnCompleted, so the observer
                    // gets exactly one terminal call.
                    observer.OnError(e);
                    _completed = true;
                    return;
                }

                observer.OnNext(reader.Current);
            }

            // Reached on end of stream, NotFound, cancellation, or a token cancelled before the
            // next read. A Dispose that cancels the loop can therefore still produce OnCompleted,
            // possibly after Dispose has returned.
            _completed = true;
            observer.OnCompleted();
        }

        public void Dispose()
        {
            // Cancels only a loop that has not yet delivered its terminal call and is not already
            // cancelled.
            if (!_completed && !_tokenSource.IsCancellationRequested)
            {
                _tokenSource.Cancel();
            }

            // The registration is removed first, so the caller's token can no longer call Cancel
            // on the source that is disposed next.
            _registration.Dispose();
            _tokenSource.Dispose();

            // Task.Dispose is allowed only on a finished task, so a loop still winding down after
            // cancellation is left undisposed.
            if (_task.Status == TaskStatus.RanToCompletion ||
                _task.Status == TaskStatus.Faulted ||
                _task.Status == TaskStatus.Canceled)
                _task.Dispose();

            try
            {
                // Any exception from disposing the call is swallowed, so Dispose itself does not
                // throw at this step.
                _stream?.Dispose();
            }
            catch (Exception)
            {
               
            }
        }
    }

    /// <summary>
    /// Same reading loop, completion rules and disposal order as GrpcDuplexStreamSubscription, for
    /// a server-streaming call.
    /// </summary>
    internal class GrpcStreamSubscription<T> : IDisposable
    {
        private readonly Task _task;
        private readonly CancellationTokenSource _tokenSource;
        private   bool _completed;
        private readonly AsyncServerStreamingCall <T> _stream;
        private readonly CancellationTokenRegistration _registration;

        public GrpcStreamSubscription(AsyncServerStreamingCall<T> reader, IObserver<T> observer, CancellationToken token)
        {
            _stream = reader;
            _tokenSource = new CancellationTokenSource();

            _registration = token.Register(_tokenSource.Cancel);

            _task = Run(reader, observer, _tokenSource.Token);
        }

        private async Task Run(AsyncServerStreamingCall<T> stream, IObserver<T> observer, CancellationToken token)
        {
            var reader = stream.ResponseStream;
            while (!token.IsCancellationRequested)
            {
                try
                {
                    if (!await reader.MoveNext(token))
					{
                        break;
                    }
                }
                catch (RpcException e) when (e.StatusCode == StatusCode.NotFound)
                {
                    break;
                }
                catch (OperationCanceledException )
                {
                    break;
                }
                catch (Exception e)
                {
                    observer.OnError(e);
                    _completed = true;
                    return;
                }

                observer.OnNext(reader.Current);
            }

            _completed = true;
            observer.OnCompleted();
        }

        public void Dispose()
        {
            if (!_completed && !_tokenSource.IsCancellationRequested)
            {
                _tokenSource.Cancel();
            }

            _registration.Dispose();
            _tokenSource.Dispose();

            if (_task.Status == TaskStatus.RanToCompletion ||
                _task.Status == TaskStatus.Faulted ||
                _task.Status == TaskStatus.Canceled)
                _task.Dispose();

            try
            {
                _stream?.Dispose();
            }
            catch (Exception)
            {
               
            }
        }
    }
}
