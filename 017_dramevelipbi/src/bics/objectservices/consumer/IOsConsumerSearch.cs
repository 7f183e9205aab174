/*
 * Extends IOsSearch with a search that turns criteria into a consumer result, plus per-leaf-type
 * checks for advanced and simple search support.
 */
using dramevel.ip.bi.bics.objectservices.search;
using dramevel.ip.bi.bics.objectservices.generic;

namespace dramevel.ip.bi.bics.objectservices.consumer
{
    public interface IOsConsumerSearch : IOsSearch
    {
        IOsConsumerSearchResult search(IOsSearchCriteria iosc);
        bool isAdvancedSearchSupported(OsNodeTypeLeaf ontl);
        bool isSimpleSearchSupported(OsNodeTypeLeaf ontl);
    }
}
