/*
 * Write-only flags for a delete: check only, delete if used and delete if locked.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public interface IOsMasterDeleteOptions
    {
        void setCheckOnly(bool b);
        void setDeleteIfUsed(bool b);
        void setDeleteIfLocked(bool b);
    }
}
