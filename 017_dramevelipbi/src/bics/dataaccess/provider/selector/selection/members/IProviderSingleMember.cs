/*
 * Declares a component that selects one member, read with get and written with set, plus an int
 * shift and an int descendant level.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent" })]
    public interface IProviderSingleMember : IProviderComponent, IProviderSelectionComponent {
        IProviderInfoObjectMember @get();
        void @set(IProviderInfoObjectMember ipiom);
        int getShift();
        void setShift(int i);
        // The setter is spelled setDescendantLevel while the getter is getDescendantsLevel, so
        // callers need both spellings.
        void setDescendantLevel(int i);
        int getDescendantsLevel();
    }
}
