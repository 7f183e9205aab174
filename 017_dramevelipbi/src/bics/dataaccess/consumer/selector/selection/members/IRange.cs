/*
 * Extends IInterval with a RangeSign and a RangeOperator, each with a getter and a setter, so a
 * range carries an interval's bounds and shifts together with a sign and an operator.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members
{
	/// <summary>
	/// The Implements attribute names only IInterval; IComponent and the other bases reach IRange
	/// through IInterval, whose own attribute names IComponent.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval"})]
	public interface IRange : dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter
	{
		dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign getSign();
		void setSign(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign srs);
		dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator getOperator();
		void setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator sro);
	}
}
