/*
 * Builds the member container for a result set. It asks the member value factory how many
 * positions there are and lets a subclass create one member per position. Every member is
 * collected by position, and root nodes of a drillable hierarchy are also collected separately.
 * Subclasses supply only the per-position newMember step.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
	using IPolyDrillableMember = dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember;
	using IPolyDrillableMemberNode = dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMemberNode;
	using IConnRsDrillableMemberContainer = dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnRsDrillableMemberContainer;
	using IConnRsDrillableMemberFactory = dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnRsDrillableMemberFactory;

	/// <summary>
	/// Member Factory.
	/// </summary>
	public abstract class AbstractInaRsMemberFactory : java.lang.Object, IInaRsMemberFactory, IConnRsDrillableMemberFactory
	{

		/// <summary>
		/// Member Value Factory.
		/// </summary>
		internal InaRsMemberValueFactory memberValueFactoryField;

		protected internal InaRsMemberValueFactory memberValueFactory
		{
			get
			{
				return memberValueFactoryField;
			}
			internal set
			{
				memberValueFactoryField = value;
			}
		}

		/// <summary>
		/// Called once per position in ascending order; the list passed in holds only the members
		/// already built for earlier positions.
		/// </summary>
		protected internal abstract IPolyDrillableMember newMember(int pos, java.util.List orderedMembers);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="memberValueFactory">
		///            Member Value Factory </param>
		public AbstractInaRsMemberFactory(InaRsMemberValueFactory memberValueFactory)
		{
			memberValueFactoryField = memberValueFactory;
		}

		public virtual IConnRsDrillableMemberContainer newMemberContainer()
		{
			java.util.List orderedMembers = new java.util.ArrayList();
			java.util.List memberValues = new java.util.ArrayList(memberValueFactory.getMemberSize());
			// Member i is appended right after it is created, so its index in memberValues equals
			// its position.
			for (int i = 0, size = memberValueFactory.getMemberSize(); i < size; i++)
			{
				IPolyDrillableMember member = newMember(i, memberValues);
				memberValues.add(member);
				// Only root nodes go into orderedMembers, kept in position order; other members
				// are reachable only through memberValues.
				if (member is IPolyDrillableMemberNode && ((IPolyDrillableMemberNode) member).isRootNode())
				{
					orderedMembers.add(member);
				}
			}
			return new InaRsMemberContainer(memberValues, orderedMembers);
		}
	}
}
