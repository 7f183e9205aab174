/*
 * Extends an interval with a RangeSign and a RangeOperator, each with a getter and setter. A range
 * therefore carries low and high members, their shifts, a sign and an operator.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval" })]
    public interface IProviderRange : IProviderInterval, IProviderComponent, IProviderSelectionComponent {
        dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign getSign();
        void setSign(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign srs);
        dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator getOperator();
        void setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator sro);
    }
}
