/*
 * Declares a selection component bound to one info object, which getInfoObject returns. Single
 * members, intervals and component lists build on it.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent" })]
    public interface IProviderComponent : IProviderSelectionComponent {
        IProviderInfoObject getInfoObject();
    }
}
