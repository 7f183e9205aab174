/*
 * Settable and readable array of provider nodes produced by a search.
 */
namespace dramevel.ip.bi.bics.objectservices.provider
{
    public interface IOsProviderSearchResult
    {
        void setResult(IOsProviderNode[] iopnarr);
        IOsProviderNode[] getResult ();
    }
}
