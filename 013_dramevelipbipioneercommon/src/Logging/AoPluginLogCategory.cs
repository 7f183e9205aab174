/*
 * Supplies the plugin's log categories, each fetched by name from the logging factory on first use
 * and then cached in a static field.
 */
using System.Collections.Generic;

using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.common.Logging
{
    /// <summary>
    /// Contains all log categories of the connection plugin.
    /// </summary>
    public class AoPluginLogCategory
    {
        private static ILogCategory _default;
        private static ILogCategory _connection;
        private static ILogCategory _formulaOptimized;
        private static ILogCategory _bics;
        
        /// <summary>
        /// Gets the default logging category.
        /// </summary>
        public static ILogCategory Default
        {
            // If the factory is null the result is null and nothing is cached, so a later read
            // tries again once the factory exists.
            get { return _default ?? (_default = LoggingGlobals.Factory?.GetCategory("AoPlugin") ); }
        }
        
        public static ILogCategory Connection
        {
            get { return _connection ?? (_connection = LoggingGlobals.Factory?.GetCategory("Con")); }
        }

        public static ILogCategory AsyR
        {
            get { return _formulaOptimized ?? (_formulaOptimized = LoggingGlobals.Factory?.GetCategory("AsyR")); }
        }        
        
        public static ILogCategory Bics
        {
            get { return _bics ?? (_bics = LoggingGlobals.Factory?.GetCategory("BICS")); }
        }

        public static IEnumerable<ILogCategory> GetAllCategories()
        {
            // Reads every property, so calling this also initialises all four categories; entries
            // can be null while no logging factory is available.
            return
                new[]
                    {
                        Default,
                        Connection,
                        AsyR,
                        Bics
                    };
        }
    }
}
