/*
 * A single Release call, with no arguments or return value, for objects to release on demand.
 */
namespace dramevel.ip.bi.pioneer.core.Interfaces
{
    public interface IReleasable
    {
        void Release();
    }
}
