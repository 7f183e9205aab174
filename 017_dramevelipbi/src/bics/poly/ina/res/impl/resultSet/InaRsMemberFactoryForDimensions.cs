/*
 * Turns result set dimension member data into drillable members by passing key, text, name and any
 * properties to the connection member factory. Each member is given the attribute member list that
 * the attribute factory builds for its index. None of the overloads passes on the list argument.
 * The detail argument is dropped as well, so each detail overload gives the same member as its
 * counterpart without detail.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
	public class InaRsMemberFactoryForDimensions : AbstractInaRsMemberFactoryForDimensions
	{
		public InaRsMemberFactoryForDimensions(InaRsMemberValueFactory memberValueFactory, dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForDimension memberFactory, dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForAttributeMembers attributeMemberFactory)
			: base(memberValueFactory, memberFactory, attributeMemberFactory)
		{
		}

		protected internal override dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(int index, string key, string text, java.util.List list, string name)
		{
			// The index selects which attribute member list is built for this member.
			return memberFactory.newMember(key, text, name, attributeMemberFactory.newAttributeMemberList(index));
		}

		protected internal override dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(int index, string key, string text, java.util.List list, string name, string property1, string property2, string property3, string property4)
		{
			// The four property values are passed on in the order received, ahead of the attribute
			// member list.
			return memberFactory.newMember(key, text, name, property1, property2, property3, property4, attributeMemberFactory.newAttributeMemberList(index));
		}

		protected internal override dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(int index, string key, string text, java.util.List list, string name, string detail)
		{
			return memberFactory.newMember(key, text, name, attributeMemberFactory.newAttributeMemberList(index));
		}

		protected internal override dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(int index, string key, string text, java.util.List list, string name, string property1, string property2, string property3, string property4, string detail)
		{
			return memberFactory.newMember(key, text, name, property1, property2, property3, property4, attributeMemberFactory.newAttributeMemberList(index));
		}
	}
}
