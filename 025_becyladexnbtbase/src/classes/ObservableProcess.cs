/*
 * Adapts an IObserver to IProgress: each Report forwards to OnNext, and Dispose signals
 * OnCompleted.
 */
using System;

namespace be.cyladex.nbtbase.classes
{
	public class ObservableProcess<T> : IProgress<T>, IDisposable
	{
		IObserver<T> _inner;

		public ObservableProcess(IObserver<T> inner)
		{
			_inner = inner;
		}

		public void Dispose()
		{
			_inner.OnCompleted();
		}

		public void Report(T value)
		{
			_inner.OnNext(value);
		}
	}
}
