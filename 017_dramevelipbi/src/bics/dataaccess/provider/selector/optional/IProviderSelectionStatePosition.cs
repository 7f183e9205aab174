/*
 * Stores and reads back one int selection state position.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderSelectionStatePosition {
        int getSelectionStatePosition();
        void setSelectionStatePosition(int i);
    }
}
