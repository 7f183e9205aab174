/*
 * Returns a cloneable connection bound to the ISystemInfo passed in.
 */
namespace dramevel.ip.bi.pioneer.core.Connections.Interfaces
{
    public interface ICloneableConnection
    {
        ICloneableConnection CloneAndReplaceSystemInfo(common.connectivity.interfaces.ISystemInfo systemInfo);
    }
}
