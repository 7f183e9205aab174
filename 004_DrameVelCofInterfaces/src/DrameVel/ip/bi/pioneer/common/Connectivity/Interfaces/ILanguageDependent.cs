/*
 * Lets an object report the language its connection uses.
 */
namespace dramevel.ip.bi.pioneer.common.Connectivity.Interfaces
{
    public interface ILanguageDependent
    {
        string GetConnectionLanguage();
    }
}
