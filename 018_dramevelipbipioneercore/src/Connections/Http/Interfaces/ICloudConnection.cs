/*
 * Cloneable connection that also carries two culture strings, one for data access and one for
 * logon.
 */
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces
{
    public interface ICloudConnection : ICloneableConnection
    {
        string DataAccessCulture { get; set; }
        string LogonCulture { get; set; }
    }
}
