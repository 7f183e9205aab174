/*
 * Registers a query view as a provider context for condition capabilities.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition
{
    public interface IProviderQvCapabilitiesContext
    {
        void addProviderContext(IProviderQueryView ipqv);
    }
}
