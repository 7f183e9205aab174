using System;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{

	using IKVM.Attributes;
	/// <summary>
	/// A IQvCharacteristicMember is the Query view counterpart to ICharacteristicMember.
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember"})]
	public interface IQvCharacteristicMember : dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, IQvContext, IQvInfoObjectMember
	{

		/// <summary>
		/// The result member. This is the characteristic member used for showing an restricted result in the axes.
		/// </summary>
		static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType TYPE_RESULT = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT;

		/// <summary>
		/// The condition result member. This is the characteristic member used for showing results in characteristics used in conditions with exception handling inside conditions..
		/// </summary>
		static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType TYPE_CONDITION_RESULT = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.CONDITION_RESULT;

		/// <summary>
		/// The member type for condition's "others" result. This type of member is used for condition/exception "others" results.
		/// </summary>
		static readonly dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType TYPE_CONDITION_OTHERS_RESULT = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.CONDITION_OTHERS_RESULT;


		/// <summary>
		/// Returns the characteristic.
		/// </summary>
		/// <returns> may not be null </returns>
		IQvCharacteristic getCharacteristic();

		// Narrows the node to its query view type; like the base method, it may return null for
		// ambiguous hierarchy filters.
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode getNode();

		// Narrowed override; the base rules still apply: it returns itself for a permanent member
		// and null until eventEnsurePermanent has been fired.
		IQvCharacteristicMember getPermaObject();

		/// <summary>
		/// Returns the permanent member equivalent to this member, if this member is a temporary member, otherwise the same member is returned. </summary>
		/// <returns> permanent member or this member </returns>
		[Obsolete]
		IQvCharacteristicMember retrievePermaObject();

		/// @deprecated Use getCharacteristic() instead
		[Obsolete]
		IQvCharacteristic getQvCharacteristic();

		/// <summary>
		/// Returns the attribute member of  the passed attribute .
		/// </summary>
		/// <param name="attribute"> for which the attribute member will be returned. </param>
		/// <returns> attribute member belonging to this characteristic.
		/// @since BW II 05 </returns>
		IQvAttributeMember getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute);

		// Whether the member is marked as highlighted in the query view.
		bool isHighlighted();
	}
}
