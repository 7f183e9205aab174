using DrameVel.Cof.Interfaces.Configuration;
using System.Collections.Generic;

namespace DrameVel.Cof.Core.Configuration
{
    /// <summary>
    /// A collection of helper functions to support the configuration framework.
    /// </summary>
    internal static class ConfigurationUtil
    {
        /// <summary>
        /// Calculates the list of configuration levels that have to be checked.
        /// E.g. if <see cref="ConfigurationLevel.Machine"/> is specified, the user-specific levels are omitted. 
        /// </summary>
        /// <param name="configurationLevel">The configuration level.</param>
        /// <returns>A list containing the configuration levels to check; the configuration level passed as argument is the first element of the list.</returns>
        public static List<ConfigurationLevel> GetOrderedLevelsToCheck(ConfigurationLevel configurationLevel)
        {
            // Levels follow the enum declaration order; the requested level and every level
            // declared after it remain.
            var allLevels = new List<ConfigurationLevel>((ConfigurationLevel[])System.Enum.GetValues(typeof(ConfigurationLevel)));
            int pos = allLevels.IndexOf(configurationLevel);

            // Also covers a level not found in the enum: IndexOf returns -1 and RemoveRange then
            // throws.
            if (pos == 0)
            {
                // nothing to remove
                return allLevels;
            }

            // E.g. with four levels and the third requested, the first two are removed and two
            // remain.
            allLevels.RemoveRange(0, pos); // remove the elements before the index
            return allLevels;
        }
    }
}
