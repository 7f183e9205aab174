/*
 * Switches dark member creation on or off and reports the current setting.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderSelectorDarkMembers {
        void setDarkMemberCreation(bool b);
        bool isDarkMemberCreation();
    }
}
