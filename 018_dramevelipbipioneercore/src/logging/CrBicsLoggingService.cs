/*
 * Supplies the BICS logging framework with the shared category and location singletons.
 * SetInstance installs this singleton through the base class. After that, every category or
 * location request gets the same two objects, whatever its name, class or locale, and requests to
 * change the debug level do nothing.
 */
using dramevel.ip.bi.@base.service.logging;

namespace dramevel.ip.bi.pioneer.core.logging
{
    /// <summary>
    /// Class providing the instance of <see cref="CrBicsLoggingCategory"/>, <see cref="CrBicsLoggingLocation"/>
    /// </summary>
    public class CrBicsLoggingService : LoggingService
    {
        internal static CrBicsLoggingService Instance { get;}= new CrBicsLoggingService();

        public static void SetInstance() => setInstance(Instance);

        private CrBicsLoggingService()
        {
        }

        protected override ICategory createCategory(CategoryName cn, java.util.Locale l)
        {
            return CrBicsLoggingCategory.Instance;
        }

        protected override ILocation createLocation(java.lang.Class c, java.util.Locale l)
        {
            return CrBicsLoggingLocation.Instance;
        }

        public override void setDebugLevel(int level)
        {
        }
    }
}
