/*
 * Static slot for the trace log service that Logger forwards its calls to.
 */
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.Interfaces.Internal
{
    public class LoggingInjections
    {
        public static IInternalTraceLogService TraceLogBaseService { get; set; }
    }
}
