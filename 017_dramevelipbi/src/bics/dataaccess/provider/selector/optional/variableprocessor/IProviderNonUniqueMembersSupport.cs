/*
 * Reports with a single bool whether non-unique members are contained.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor {
    public interface IProviderNonUniqueMembersSupport {
        bool containsNonUniqueMembers();
    }
}
