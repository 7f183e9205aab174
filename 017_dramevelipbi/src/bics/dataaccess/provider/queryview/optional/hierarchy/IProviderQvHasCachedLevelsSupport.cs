/*
 * Single query telling whether hierarchy levels are cached.
 */
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy
{
    public interface IProviderQvHasCachedLevelsSupport
    {
        bool hasCachedLevels();
    }
}
