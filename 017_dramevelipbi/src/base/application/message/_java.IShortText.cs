/*
 * Declares a short text with a string id and a text returned for a given java.util.Locale.
 */
namespace dramevel.ip.bi.@base.application.message
{
    public interface IShortText
    {
        string getId();

        string getText(java.util.Locale l);
    }
}
