/*
 * Switches the calling thread's DPI awareness context for the span of a using block and puts the
 * previous context back on Dispose. The constructor stores the value returned by
 * SetThreadDpiAwarenessContext, and Dispose passes it back to the same call. Both should run on
 * the same thread, because the Windows setting applies per thread.
 */
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Utilities.PInvoke.Enums;
using System;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Utilities.PInvoke.Adapter;

namespace DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks
{
    /// <summary>
    /// Dpi Awareness Context scoped to the given using block.
    /// </summary>
    public class ThreadDpiContextBlock : IDisposable
    {
        private readonly IDpiUtils _dpiUtils;
        /// <summary>
        /// This is null when the OS lacks support or the switch threw, and a zero handle means
        /// Windows refused the new context; in both cases Dispose restores nothing.
        /// </summary>
        private readonly DPI_AWARENESS_CONTEXT? _resetContext;
        private bool _disposed;

        /// <summary>
        /// Dpi Awareness Context scoped to the given using block. Resets to former Thread DPI Awareness Context afterwards.
        /// </summary>
        /// <param name="dpiAwarenessContext">The Context to scope this block to. <see cref="DPI_AWARENESS_CONTEXT"/></param>
        /// <param name="dpiUtils">Instance to use. (Optional) Uses <see cref="DpiUtils.Instance"/> if not specified. For testing purposes only.</param>
        public ThreadDpiContextBlock(DPI_AWARENESS_CONTEXT dpiAwarenessContext, IDpiUtils dpiUtils = null)
        {
            _dpiUtils = dpiUtils ?? DpiUtils.Instance;
            try
            {
                // Without OS support the block does nothing, so callers can use it
                // unconditionally.
                if (!_dpiUtils.IsDpiHandlingSupportedByOs())
                {
                    return;
                }

                // The return value is the thread's previous context, which is kept for the reset.
                _resetContext = _dpiUtils.SetThreadDpiAwarenessContext(dpiAwarenessContext);
                if ((IntPtr) _resetContext.Value == IntPtr.Zero)
                {
                    TraceLog.Error(FrameworkLogCategory.Dpi,
                        $"Couldn't switch Thread DPI Awareness Context to \"{dpiAwarenessContext}\" ({(IntPtr)dpiAwarenessContext})");
                }
            }
            catch (Exception e)
            {
                TraceLog.Error(FrameworkLogCategory.Dpi, e,
                    $"Exception occurred while trying to set Thread DPI Awareness Context to \"{dpiAwarenessContext}\" ({(IntPtr)dpiAwarenessContext})");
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

            try
            {
                // Only an explicit Dispose restores the context; the false path and a failed or
                // skipped switch leave the thread as it is.
                if (!disposing || _resetContext == null || (IntPtr) _resetContext.Value == IntPtr.Zero)
                {
                    return;
                }

                _dpiUtils.SetThreadDpiAwarenessContext(_resetContext.Value);
            }
            catch (Exception e)
            {
                var extraMessage = "Exception occurred while trying to reset Thread DPI Awareness Context.";
                if (_resetContext.HasValue)
                    extraMessage += $" ResetContext: {_resetContext.Value} ({(IntPtr) _resetContext.Value})";
                TraceLog.Error(FrameworkLogCategory.Dpi, e, extraMessage);
            }
            finally
            {
                // This is set in finally so that a second Dispose does not retry a reset that
                // failed.
                _disposed = true;
            }
        }
    }

}
