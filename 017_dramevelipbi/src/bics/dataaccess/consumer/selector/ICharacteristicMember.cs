using System;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
	using dramevel.ip.bi.bics.dataaccess.consumer.km;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
	using IKVM.Attributes;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.@base.application.rri;

	/// <summary>
	/// The attribute lists the Java interfaces this type implements, so the runtime can map it back
	/// to its Java counterpart; keep it in step with the base list below.
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.base.application.base.IObject", "dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember", "dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext"})]
	public interface ICharacteristicMember : dramevel.ip.bi.@base.application.@base.IObject, IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender, IContext
	{

		/// <summary>
		/// Member type indicating a node in a hierarchy.
		/// </summary>
		static readonly MemberType TYPE_HIERARCHY_NODE = MemberType.HIERARCHY_NODE;

		/// <summary>
		/// Returns the member type. </summary>
		/// <returns> member type </returns>
		MemberType getType();

		/// <summary>
		/// Returns the characteristic of this member. </summary>
		/// <returns> characteristic, never null </returns>
		ICharacteristic getCharacteristic();

		/// <summary>
		/// Return hierarchy node.
		/// </summary>
		/// <returns> hierarchy node or null when type is net corresponding to ambiguous hierarchy filters </returns>
		INode getNode();

		/// <summary>
		/// Returns the sub-type of the member. </summary>
		/// <returns> subType </returns>
		[Obsolete]
		SemanticValueType getSubType();

		/// <summary>
		/// Returns true if the member has a sub-type. </summary>
		/// <returns> true if member has sub-type </returns>
		[Obsolete]
		bool hasSubType();

		/// <summary>
		/// Returns the permanent member equivalent to this member or null, if a permanent member is not available at the current point in time. If
		/// this member is itself a permanent member, this method must return itself. To request the permanent member the event eventEnsurePermanent()
		/// must be fired before calling this method. </summary>
		/// <returns> permanent member or null </returns>
		ICharacteristicMember getPermaObject();

		/// <summary>
		/// Returns the permanent member equivalent to this member, if this member is a temporary member, otherwise the same member is returned. </summary>
		/// <returns> permanent member or this member </returns>
		[Obsolete]
		ICharacteristicMember retrievePermaObject();

		// Internal numeric identifier of the member; nothing here says how it relates to the
		// permanent member returned by getPermaObject.
		int getInternalId();
	}
}
