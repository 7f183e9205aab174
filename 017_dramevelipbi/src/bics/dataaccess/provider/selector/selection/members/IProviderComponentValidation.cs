/*
 * Validates with one bool argument and returns a bool.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members {
    public interface IProviderComponentValidation {
        bool validate(bool b);
    }
}
