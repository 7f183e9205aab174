/*
 * Describes a log category with a name value, separate trace and log values, and their levels.
 */
namespace DrameVel.Cof.Interfaces.Logging
{
    public interface ILogCategory
    {
        string Value { get; }

        string TraceValue { get; }

        string LogValue { get; }

        LogLevel TraceLevel { get; }

        LogLevel LogLevel { get; }

        LogLevel TraceLogLevel { get; }
    }
}
