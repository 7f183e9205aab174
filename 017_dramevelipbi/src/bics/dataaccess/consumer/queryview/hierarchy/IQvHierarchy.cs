/*
 * Query-view hierarchy that combines the selector and metadata hierarchy contracts with settings
 * for result-set access. It exposes node types, a result-set sorting, a selection mode chosen from
 * a list of modes, a break-hierarchy flag and a default member. It also offers member lookup by
 * name and presentation, parent lookup for a member, and cached-level queries.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy
{
	/// <summary>
	/// As an event source, a custom parameter container and a session-bound object, a hierarchy can
	/// be used wherever those contracts are expected.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer" })]
	public interface IQvHierarchy : global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy, global::dramevel.ip.bi.@base.@event.IEventSource, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, global::dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext
	{
		bool hasBreakHierarchyForResultSetAccess();

		// The Signature uses a wildcard, so elements may be IQvNodeType or a subtype of it, and
		// the list itself is unmodifiable.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/hierarchy/IQvNodeType;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getNodeTypesExt();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchySorting getResultSetSorting();

		void resetDrillOperations();

		void setBreakHierarchyForResultSetAccess(bool b);

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getDefaultMemberForResultSetAccess();

		// Elements are ResultSetSelectionMode values, the same type that the getter and setter
		// below read and write.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Hierarchy$ResultSetSelectionMode;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getResultSetSelectionModes();

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.ResultSetSelectionMode getResultSetSelectionMode();

		void setResultSetSelectionMode(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.ResultSetSelectionMode hrssm);

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType getNodeType(string s);

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getMember(string s, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);

		// Takes the selector ICharacteristicMember type rather than IQvCharacteristicMember, and
		// returns a query-view IQvNode.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode getParent(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember icm);

		bool supportsHasCachedLevels();

		bool hasCachedLevels();
	}
}
