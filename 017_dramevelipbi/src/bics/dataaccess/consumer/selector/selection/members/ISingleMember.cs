/*
 * Declares a component that selects one IInfoObjectMember, written with set and read with get,
 * together with an integer shift and a descendant level.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent"})]
	public interface ISingleMember : dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter
	{
		void set(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom);
		int getShift();
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember get();
		void setShift(int i);
		// The setter is spelled setDescendantLevel and the getter getDescendantsLevel, with a
		// plural s; implementers must match both spellings exactly.
		void setDescendantLevel(int i);
		int getDescendantsLevel();
	}
}
