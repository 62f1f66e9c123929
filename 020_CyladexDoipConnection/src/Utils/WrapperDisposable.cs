using System;

namespace Cyladex.Doip.Connection.Utils
{
    /// <summary>
    /// Wraps an <see cref="IDisposable"/> into another which, when disposed, will also call a given action once disposed.
    /// </summary>
    internal class WrapperDisposable : IDisposable
    {
        private readonly IDisposable _inner;
        private readonly Action _onDispose;
        private bool _isDisposed = false;

        /// <summary>
        /// Wraps an <see cref="IDisposable"/> into another which, when disposed, will also call a given action once disposed.
        /// </summary>
        /// <param name="inner">The original <see cref="IDisposable"/> to wrap.</param>
        /// <param name="onDispose">The <see cref="Action"/> that will be called upon dispose.</param>
        public WrapperDisposable(IDisposable inner, Action onDispose)
        {
            _inner = inner;
            _onDispose = onDispose;
        }

        /// <summary>
        /// Disposes the inner <see cref="IDisposable"/> and the calls the dispose action.
        /// </summary>
        public void Dispose()
        {
            lock (_inner)
            {
                if (_isDisposed)
                    return;

                _inner.Dispose();
                _onDispose();
                _isDisposed = true;
            }
            
        }
    }
}
