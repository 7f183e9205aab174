/*
 * Reports which kinds of selection a target accepts, as bool checks for member, interval, range,
 * pattern, node and exit selections, excluding, attribute selections, intersect and union, and
 * multiple components or hierarchies. It also lists the supported literal presentations and the
 * attributes open for selection. IComponent.validate takes an object of this type.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members
{
	public interface ISelectionCapabilities
	{
		bool supportsSingleMember();
		bool supportsInterval();
		bool supportsRange();
		bool supportsPattern();
		bool supportsExcluding();
		bool supportsNodeSelection();
		bool supportsExcludingOfNodes();
		bool supportsExits();
		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedLiteralPresentations();
		bool supportsAttributeSelections();
		bool supportsMultipleComponents();
		bool supportsMultipleHierarchies();
		bool supportsSingleMemberLiterals();
		bool supportsIntersectSelection();
		bool supportsUnionSelection();
		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IAttribute;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAttributesForSelection();
		/// <summary>
		/// The result for an attribute has the same ISelectionCapabilities shape, so attribute
		/// rules are queried the same way as the top level.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities getAttributeSelectionCapabilities(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute ia);
		bool supportsHierarchyNodeVariableUsingFlatMode();
	}
}
