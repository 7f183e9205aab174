/*
 * Supplies one shared logging category for the loader, created from the logging factory on first
 * read and reused afterwards.
 */
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.cofloaderplugin
{
    internal class LoaderLogCategory
    {
        private static ILogCategory _default;

        public static ILogCategory Default
        {
            get
            {
                // Creation has no lock, so concurrent first reads may each ask the factory.
                if (_default == null)
                {
                    _default = LoggingGlobals.Factory.GetCategory("AoPlugin.Loader");
                }
                return _default;
            }
        }
    }


}
