/*
 * Declares an interval component with a low and a high member, each paired with its own int shift.
 * The members and shifts are read and written separately, and each setter takes the type its
 * getter returns.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent" })]
    public interface IProviderInterval : IProviderComponent, IProviderSelectionComponent {
        IProviderInfoObjectMember getLow();
        IProviderInfoObjectMember getHigh();
        void setLow(IProviderInfoObjectMember ipiom);
        void setHigh(IProviderInfoObjectMember ipiom);
        int getLowShift();
        void setLowShift(int i);
        int getHighShift();
        void setHighShift(int i);
    }
}
