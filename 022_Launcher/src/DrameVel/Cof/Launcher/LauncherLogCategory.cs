using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.addins.launcher
{
    /// <summary>
    /// Provides the logging category of the launcher.
    /// </summary>
    public class LauncherLogCategory
    {
        /// <summary>
        /// Created on first access, so LoggingGlobals.Factory must be ready before it is read.
        /// </summary>
        private static ILogCategory _default;

        public static ILogCategory Default => _default ?? (_default = LoggingGlobals.Factory.GetCategory("Launcher"));
    }
}
