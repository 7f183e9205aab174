/*
 * Declares one text search that takes two strings and returns a bool.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
    public interface IProviderStructureMemberTextSearch
    {
        bool searchText(string s1, string s2);
    }
}
