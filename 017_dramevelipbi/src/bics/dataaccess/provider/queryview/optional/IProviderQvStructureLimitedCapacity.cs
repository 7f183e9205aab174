/*
 * Single query telling whether a structure can take more structure members.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
    public interface IProviderQvStructureLimitedCapacity
    {
        bool hasCapacityForNewStructureMembers();
    }
}
