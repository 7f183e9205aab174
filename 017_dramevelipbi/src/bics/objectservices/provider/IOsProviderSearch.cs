/*
 * Provider-side search over IOsSearch that returns IOsProviderSearchResult and checks advanced and
 * simple search support per leaf type, in step with IOsConsumerSearch.
 */
using dramevel.ip.bi.bics.objectservices.search;
using dramevel.ip.bi.bics.objectservices.generic;

namespace dramevel.ip.bi.bics.objectservices.provider
{
    public interface IOsProviderSearch : IOsSearch
    {
        IOsProviderSearchResult search(IOsSearchCriteria iosc);
        bool isAdvancedSearchSupported(OsNodeTypeLeaf ontl);
        bool isSimpleSearchSupported(OsNodeTypeLeaf ontl);
    }
}
