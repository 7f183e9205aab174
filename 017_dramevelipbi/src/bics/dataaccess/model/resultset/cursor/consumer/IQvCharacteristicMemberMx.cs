/*
 * Extends IQvCharacteristicMember with setters for a characteristic member's level number,
 * presentation values, default presentation type, MemberType, node type id and typed values. It
 * returns an IQvAttributeMemberMx for a given IAttribute, and IProviderQvCharacteristicMemberMx
 * holds one through setCharacteristicMember.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember"})]
	public interface IQvCharacteristicMemberMx : dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember
	{
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvAttributeMemberMx getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute ia);
		void setLevelNumber(int i);
		void setPresentationValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt, string s);
		void setDefaultPresentationType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt);
		void setType(dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType mt);
		void setNodeTypeId(int i);
		// setDate and setTimeSpan take longs, while the setters below take an int, a double and a
		// bool; this interface does not fix the unit of the long values.
		void setDate(long l);
		void setTimeSpan(long l);
		void setInt(int i);
		void setDouble(double d);
		void setBoolean(bool b);
	}
}
