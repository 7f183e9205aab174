/*
 * Result of altering a node reference: a check result, the new node structure, a where-used table
 * and an integer return code.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public interface IOsMasterAlterNodeRefResult
    {
        IOsMasterCheckResult getCheckResult();
        IOsMasterNodeStructure getNewNode();
        IOsMasterWhereUsedElement[] getWhereUsedListTable();
        int getSubrc();
    }
}
