using System;

namespace Cyladex.Doip.Connection.Utils
{
    /// <summary>
    /// Wraps an <see cref="IObservable{T}"/> into another which, when disposed, will also call a given action once disposed.
    /// </summary>
    /// <typeparam name="T">The type of the incomming elements within the <see cref="IObservable{T}"/>.</typeparam>
    internal class WrapperObservable<T> : IObservable<T>
    {
        // inner IObservable to wrap
        private IObservable<T> _inner;
        private Action _onDispose;

        /// <summary>
        /// Wraps an <see cref="IObservable{T}"/> into another which, when disposed, will also call a given action once disposed.
        /// </summary>
        /// <param name="inner">The original <see cref="IObservable{T}"/> to wrap.</param>
        /// <param name="onDispose">The <see cref="Action"/> that will be called upon dispose.</param>
        public WrapperObservable(IObservable<T> inner, Action onDispose)
        {
            _inner = inner;
            _onDispose = onDispose;
        }

        /// <summary>
        /// Subscribes the observer to the inner observable and then wraps that disposable into a new disposable to include the onDispose action if the wrapper <see cref="IObservable{T}"/> is disposed.
        /// </summary>
        /// <returns>An <see cref="IDisposable"/> that wraps an <see cref="IDisposable"/> that subscribes an observer to the observable and another <see cref="Action"/> to call upon dispose.</returns>
        /// <param name="observer">The object that is to receive notifications from the <see cref="IObservable{T}"/> and where to dispose the wrapper <see cref="IDisposable"/>.</param>
        public IDisposable Subscribe(IObserver<T> observer)
        {
            IDisposable innerDisposable = _inner.Subscribe(observer);
            return new WrapperDisposable(innerDisposable, _onDispose);
        }
    }
}
