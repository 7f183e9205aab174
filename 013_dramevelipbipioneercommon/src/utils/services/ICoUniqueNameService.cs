/*
 * Returns a unique name from a desired name and an identifier.
 */
namespace dramevel.ip.bi.pioneer.common.utils.services
{
    public interface ICoUniqueNameService
    {
        string GetUniqueName(string iDesiredName, string iIdentifier);
    }
}
