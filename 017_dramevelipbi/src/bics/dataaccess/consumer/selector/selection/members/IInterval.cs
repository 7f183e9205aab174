/*
 * Declares an interval component bounded by a low and a high IInfoObjectMember. Each bound has its
 * own setter and its own integer shift, which is read and written separately from the member.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent"})]
	public interface IInterval : dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter
	{
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getLow();
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getHigh();
		void setLow(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom);
		void setHigh(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom);
		// The low and high shifts are independent ints; this interface sets no range for them and
		// no rule linking one to the other.
		int getLowShift();
		void setLowShift(int i);
		int getHighShift();
		void setHighShift(int i);
	}
}
