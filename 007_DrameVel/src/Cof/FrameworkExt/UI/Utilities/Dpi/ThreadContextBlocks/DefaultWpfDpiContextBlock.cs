using DrameVel.Cof.Framework.Utilities.PInvoke.Enums;
using System;

namespace DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks
{
    /// <summary>
    /// Sets the default DPI Awareness Context (per thread) for XLRN UI WPF extensions.
    /// By that XLRN UI extensions will be <see cref="DpiAwarenessContexts.DPI_AWARENESS_CONTEXT_SYSTEM_AWARE"/> even if its contained in *XL application in incompatible PerMonitor Context.
    /// </summary>
    public class DefaultWpfDpiContextBlock : IDisposable
    {
        private readonly ThreadDpiContextBlock _threadDpiContextBlock;
        private bool _disposed;

        /// <summary>
        /// Sets the default DPI Awareness Context (per thread) for XLRN UI WPF extensions.
        /// By that XLRN UI extensions will be <see cref="DpiAwarenessContexts.DPI_AWARENESS_CONTEXT_SYSTEM_AWARE"/> even if its contained in *XL application in incompatible PerMonitor Context.
        /// </summary>
        /// <param name="dpiUtils">Instance to use. (Optional) Uses <see cref="DpiUtils.Instance"/> if not specified. For testing purposes only.</param>
        public DefaultWpfDpiContextBlock(IDpiUtils dpiUtils = null)
        {
            // If handling is disabled the constructor returns early, the inner block stays null,
            // and Dispose does nothing.
            dpiUtils = dpiUtils ?? DpiUtils.Instance;

            if (!dpiUtils.IsDpiHandlingEnabled())
            {
                return;
            }

            // IsOfficeWindowPerMonitorAware is set during initialization, so this choice reflects
            // the Office window state at that time.
            if (dpiUtils.IsOfficeWindowPerMonitorAware)
            {
                // when *XL application is PerMonitor (or PerMonitor V2) already our managed WPF application needs to be PerMonitorV2 to handle the DpiChanged events
                _threadDpiContextBlock = new ThreadDpiContextBlock(DpiAwarenessContexts.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2, dpiUtils);
            }
            else
            {
                // when *XL application is DpiAwareness system aware/unaware our managed WPF application needs to be system aware to look well scaled in *XL windows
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
                _threadDpiContextBlock?.Dispose();
            }

            _disposed = true;
        }
    }
}
