/*
 * Returns the name and description texts for a given locale string.
 */
namespace dramevel.ip.bi.pioneer.core.boe
{
    public interface ICrInfoObjectMultilanguageWrap
    {
        string GetMultilanguageName(string iLocale);
        string GetMultilanguageDescription(string iLocale);
    }
}
