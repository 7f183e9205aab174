/*
 * Access levels for a grantee: read, or read and write.
 */
namespace dramevel.ip.bi.pioneer.core.models.SAC.Versions
{
    public enum GranteePrivilege
    {
        READ,
        READ_WRITE
    }
}
