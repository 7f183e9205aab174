/*
 * Turns the presentation values stored at one position of the member value factory into a
 * dimension member. The override of the base newMember reads the key, display key, text variants
 * and internal id for that position. It then picks one of four abstract newMember overloads
 * depending on which values are present, so subclasses decide the concrete member type. Total
 * positions bypass those overloads and come from the dimension member factory as result members.
 */
using System.Collections.Generic;


namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
	using IPolyDrillableMember = dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember;
	using PolyPresentationType = dramevel.ip.bi.bics.poly.api.types.PolyPresentationType;
	using PolyResultAggregationType = dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType;
	using IConnMemberFactoryForAttributeMembers = dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForAttributeMembers;
	using IConnMemberFactoryForDimension = dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForDimension;

	/// <summary>
	/// Creates members for characteristics.
	/// </summary>
	public abstract class AbstractInaRsMemberFactoryForDimensions : AbstractInaRsMemberFactory
	{

		/// <summary>
		/// Member factory.
		/// </summary>
		internal IConnMemberFactoryForDimension memberFactoryField;
		/// <summary>
		/// Attribute member factory.
		/// </summary>
		internal IConnMemberFactoryForAttributeMembers attributeMemberFactoryField;

		protected internal IConnMemberFactoryForDimension memberFactory
		{
			get
			{
				return memberFactoryField;
			}
			internal set
			{
				memberFactoryField = value;
			}
		}

		protected internal IConnMemberFactoryForAttributeMembers attributeMemberFactory
		{
			get
			{
				return attributeMemberFactoryField;
			}
			internal set
			{
				attributeMemberFactoryField = value;
			}
		}

		/// <summary>
		/// The four overloads differ only in which values are passed: separate short, medium and
		/// long texts plus non-compound keys, or a single text, each with or without an internal
		/// id.
		/// </summary>
		protected internal abstract IPolyDrillableMember newMember(int pos, string key, string displayKey, java.util.List orderedMembers, string shortText, string mediumText, string longText, string keyNotCompound, string displayKeyNotCompound, string internalId);

		protected internal abstract IPolyDrillableMember newMember(int pos, string key, string displayKey, java.util.List orderedMembers, string shortText, string mediumText, string longText, string keyNotCompound, string displayKeyNotCompound);

		protected internal abstract IPolyDrillableMember newMember(int pos, string key, string displayKey, java.util.List orderedMembers, string text, string internalId);

		protected internal abstract IPolyDrillableMember newMember(int pos, string key, string displayKey, java.util.List orderedMembers, string text);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="memberValueFactory">
		///            Member Value Factory </param>
		/// <param name="memberFactory">
		///            IConnMemberFactoryForDimension </param>
		/// <param name="attributeMemberFactory">
		///            Attribute Member Factory </param>
		public AbstractInaRsMemberFactoryForDimensions(InaRsMemberValueFactory memberValueFactory, IConnMemberFactoryForDimension memberFactory, IConnMemberFactoryForAttributeMembers attributeMemberFactory) : base(memberValueFactory)
		{
			memberFactoryField = memberFactory;
			attributeMemberFactoryField = attributeMemberFactory;
		}

		protected internal override IPolyDrillableMember newMember(int pos, java.util.List orderedMembers)
		{
			// Totals are created with default aggregation before any presentation value is read.
			if (memberValueFactory.isTotal(pos))
			{
				return memberFactory.newResultMember(PolyResultAggregationType.DEFAULT_AGGREGATION);
			}
			string key = null;
			string displayKey = memberValueFactory.getValue(PolyPresentationType.DISPLAY_KEY, pos);

			// When KEY is marked null at this position the key stays null, even if a display key
			// exists.
			if (!memberValueFactory.isNullValue(PolyPresentationType.KEY, pos))
			{
				key = memberValueFactory.getValue(PolyPresentationType.KEY, pos);
				if (key == null && displayKey != null)
				{
					// If KEY is not marked null but its value is null, the display key stands in:
					// a null KEY with DISPLAY_KEY "A" gives key "A".
					key = displayKey;
				}
			}
			string shortText = memberValueFactory.getValue(PolyPresentationType.SHORT_TEXT, pos);
			string mediumText = memberValueFactory.getValue(PolyPresentationType.MEDIUM_TEXT, pos);
			string longText = memberValueFactory.getValue(PolyPresentationType.LONG_TEXT, pos);
			string keyNotCompound = memberValueFactory.getValue(PolyPresentationType.KEY_NOT_COMPOUND, pos);
			string displayKeyNotCompound = memberValueFactory.getValue(PolyPresentationType.DISPLAY_KEY_NOT_COMPOUND, pos);
			string memberText = memberValueFactory.getValue(PolyPresentationType.TEXT, pos);
			string internalId = memberValueFactory.getValue(PolyPresentationType.INTERNAL_ID, pos);

			// An empty TEXT is treated like a missing one before it is passed on.
			if (java.lang.String.instancehelper_equals("", (object) memberText))
			{
				memberText = null;
			}

			// Any non-null non-compound key or any of the three text lengths selects the detailed
			// overloads, and TEXT is then not passed at all; for example, only LONG_TEXT set still
			// takes this branch, with null short and medium texts.
			if (keyNotCompound != null || displayKeyNotCompound != null || shortText != null || mediumText != null || longText != null)
			{
				if (internalId != null)
				{
					return newMember(pos, key, displayKey, orderedMembers, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound, internalId);
				}
				return newMember(pos, key, displayKey, orderedMembers, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound);

			}
			else
			{
				// Only TEXT, possibly null, is passed here; internalId again decides between the
				// two overloads.
				if (internalId != null)
				{
					return newMember(pos, key, displayKey, orderedMembers, memberText, internalId);
				}
				return newMember(pos, key, displayKey, orderedMembers, memberText);

			}
		}
	}
}
