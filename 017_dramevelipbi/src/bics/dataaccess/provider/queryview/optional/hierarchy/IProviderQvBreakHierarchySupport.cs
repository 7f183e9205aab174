/*
 * Turns the breaking of the hierarchy for result-set access on or off and reads it back.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy
{
    public interface IProviderQvBreakHierarchySupport
    {
        void setBreakHierarchyForResultSetAccess(bool b);
        bool hasBreakHierarchyForResultSetAccess();
    }
}
