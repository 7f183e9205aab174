/*
 * Sets a visible flag and reads it back.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy {
    public interface IProviderLevelVisibilitySupport {
        void setVisible(bool b);
        bool isVisible();
    }
}
