namespace dramevel.ip.bi.pioneer.common.exceptions
{
    using dramevel.ip.bi.pioneer.common.messagehandling;
    using dramevel.ip.bi.pioneer.common.Logging;

    using System;

    public interface ICoExceptionHelper
    {
        /// <summary>
        /// The bool tells whether the exception was suppressed; with rethrow set the caller expects
        /// it to be raised again instead. Without a messenger config the exception is only logged, as an
        /// error by default.
        /// </summary>
        bool TrySuppressException(Exception exception, CoMessengerConfig messengerConfig = null, CoLogger.Severity severity = CoLogger.Severity.Error, bool rethrow = true);

        void ThrowRestartException(Exception exception);

        /// <summary>
        /// Produces readable detail text for logs or messages.
        /// </summary>
        string GetExceptionDetails(Exception exception);
    }
}
