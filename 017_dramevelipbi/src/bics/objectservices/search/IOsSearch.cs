/*
 * Exposes search attributes as union and intersection maps and creates search criteria.
 */
using java.util;

namespace dramevel.ip.bi.bics.objectservices.search
{
    public interface IOsSearch
    {
        Map getSearchAttributesUnion();
        Map getSearchAttributesIntersection();
        IOsSearchCriteria createSearchCriteria();
    }
}
