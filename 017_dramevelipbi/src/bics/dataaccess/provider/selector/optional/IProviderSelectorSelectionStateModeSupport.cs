/*
 * Reports the selector's selection state mode as a ProviderSelectorSelectionStateMode value.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderSelectorSelectionStateModeSupport {
        ProviderSelectorSelectionStateMode getSelectionStateMode();
    }
}
