using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.Framework.Logging
{
    /// <summary>
    /// Provides the logging categories of the framework.
    /// </summary>
    public class FrameworkLogCategory
    {
        /// <summary>
        /// Each category is created on first access, so LoggingGlobals.Factory must be ready
        /// before a property is read.
        /// </summary>
        private static ILogCategory _default;
        private static ILogCategory _connection;
        private static ILogCategory _dpi;
        private static ILogCategory _encryption;
        private static ILogCategory _protection;

        public static ILogCategory Default => _default ?? (_default = LoggingGlobals.Factory.GetCategory(LoggingGlobals.DefaultLogCategory));

        public static ILogCategory Connection => _connection ?? (_connection = LoggingGlobals.Factory.GetCategory(LoggingGlobals.DefaultLogCategory + ".Connection"));

        public static ILogCategory Dpi => _dpi ?? (_dpi = LoggingGlobals.Factory.GetCategory(LoggingGlobals.DefaultLogCategory + ".Dpi"));

        public static ILogCategory Encryption => _encryption ?? (_encryption = LoggingGlobals.Factory.GetCategory(LoggingGlobals.DefaultLogCategory + ".Encryption"));

        public static ILogCategory Protection => _protection ?? (_protection = LoggingGlobals.Factory.GetCategory(LoggingGlobals.DefaultLogCategory + ".Protection"));
    }
}
