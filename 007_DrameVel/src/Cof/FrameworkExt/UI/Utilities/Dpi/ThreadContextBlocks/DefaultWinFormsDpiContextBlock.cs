using DrameVel.Cof.Framework.Utilities.PInvoke.Enums;
using System;

namespace DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks
{
    /// <summary>
    /// Sets the default DPI Awareness Context (per thread) for XLRN UI WinForm extensions.
    /// By that XLRN UI Winforms extension will be <see cref="DpiAwarenessContexts.DPI_AWARENESS_CONTEXT_SYSTEM_AWARE"/> even if its contained in *XL application in PerMonitor Context.
    /// </summary>
    public class DefaultWinFormsDpiContextBlock : IDisposable
    {
        private readonly ThreadDpiContextBlock _threadDpiContextBlock;
        private bool _disposed;

        /// <summary>
        /// Sets the default DPI Awareness Context (per thread) for XLRN UI WinForm extensions.
        /// By that XLRN UI Winforms extension will be <see cref="DpiAwarenessContexts.DPI_AWARENESS_CONTEXT_SYSTEM_AWARE"/> even if its contained in *XL application in PerMonitor Context.
        /// </summary>
        /// <param name="dpiUtils">Instance to use. (Optional) Uses <see cref="DpiUtils.Instance"/> if not specified. For testing purposes only.</param>
        public DefaultWinFormsDpiContextBlock(IDpiUtils dpiUtils = null)
        {
            // Without handling enabled, no block is created and Dispose does nothing, so the
            // thread context stays as it is.
            dpiUtils = dpiUtils ?? DpiUtils.Instance;

            if (dpiUtils.IsDpiHandlingEnabled())
            {
                // System aware is used here whatever the Office window's awareness is, unlike the
                // WPF block, which follows it.
                _threadDpiContextBlock = new ThreadDpiContextBlock(DpiAwarenessContexts.DPI_AWARENESS_CONTEXT_SYSTEM_AWARE, dpiUtils);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                // The inner block restores the context the thread had before, so blocks must be
                // disposed on the same thread and in reverse order of creation.
                _threadDpiContextBlock?.Dispose();
            }

            _disposed = true;
        }
    }
}
