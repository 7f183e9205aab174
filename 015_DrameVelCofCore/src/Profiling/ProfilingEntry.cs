using System;
using DrameVel.Cof.Interfaces.Profiling;

namespace DrameVel.Cof.Core.Profiling
{
    /// <summary>
    /// is used by all ProfilingClasses which (starts and) ends a measurement (which affects the profilingcontext)
    /// </summary>
    internal class ProfilingEntry : IProfilingEntry, IDisposable
    {
        private readonly object _source;
        private readonly int? _asyncId;

        private readonly IProfilingService _service;

        /// <summary>
        /// is called if measurement is needed (which ends in a statistics-message)
        /// </summary>
        /// <param name="service"></param>
        /// <param name="source"></param>
        /// <param name="message"></param>
        public ProfilingEntry(IProfilingService service, object source, string message)
            : this(service)
        {
            _source = source;
            Message = message;
        }

        /// <summary>
        /// if async id is filled, then no statistics is done within measurement
        /// </summary>
        /// <param name="service"></param>
        /// <param name="asyncId"></param>
        public ProfilingEntry(IProfilingService service, int asyncId) : this(service)
        {
            // Only this constructor sets an async id, and then Dispose closes the async id instead
            // of ending a measurement.
            this._asyncId = asyncId;
        }

        /// <summary>
        /// shared ctor code
        /// </summary>
        /// <param name="service"></param>
        private ProfilingEntry(IProfilingService service)
        {
            // A null service fails here, at construction, not later in Dispose.
            _service = service ?? throw new ArgumentNullException("service");
        }

        /// <summary>
        /// enabled to deliver async identifier directly (see <see cref="ProfilingService.GetAsyncIdSynchronizedPart"/>)
        /// </summary>
        /// <param name="pi"></param>
        /// <returns></returns>
        public static implicit operator int(ProfilingEntry pi)
        {
            // Entries without an async id convert to -1, the same value AsyncId returns.
            return pi._asyncId ?? -1;
        }

        /// <summary>
        /// standard message text
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        ///  <see cref="IProfilingEntry.AsyncId"/>
        /// </summary>
        public int AsyncId => _asyncId ?? -1;

        /// <summary>
        ///  <see cref="IProfilingEntry.SetMessage"/>
        /// </summary>
        /// <param name="message"></param>
        public void SetMessage(string message)
        {
            this.Message = message;
        }

        #region IDisposable Members

        /// <summary>
        /// see <see cref="IDisposable.Dispose"/>
        /// </summary>
        public void Dispose()
        {
            // With a service of any other IProfilingService type, Dispose does nothing.
            if (! (this._service is ProfilingService profilingInternal))
            {
                return;
            }
            if (this._asyncId != null)
            {
                profilingInternal.CloseAsyncId(_asyncId.Value);
            }
            else
            {
                // A null message is replaced with an empty string before End is called; the async
                // id passed here is always null.
                profilingInternal.End(_source, Message ?? string.Empty, _asyncId);
            }
        }
        #endregion
    }
}
