/*
 * Wraps a callback that runs on every Dispose call. A null callback is rejected in the
 * constructor, so the invoke always has a target.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Rest
{
    internal class Disposable : IDisposable
    {
        private readonly Action _disposeAct;

        public Disposable(Action disposeAction)
        {
            _disposeAct = disposeAction ?? throw new ArgumentNullException(nameof(disposeAction));
        }

        public void Dispose()
        {
            _disposeAct?.Invoke();
        }
    }
}
