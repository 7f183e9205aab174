/*
 * Operator node in a multi transient hierarchy selection tree: one
 * MultiTransientHierarchySelectionOperator and a modifiable list of operands.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderTransientHierarchySelectionOperator : IProviderTransientHierarchySelectionElement
	{
		MultiTransientHierarchySelectionOperator getOperator();
		
		/// <summary>
		/// Operands are selection elements, so definitions and nested operators can be mixed and
		/// nested to any depth.
		/// </summary>
		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/transienthierarchies/IProviderTransientHierarchySelectionElement;>;")]
		dramevel.ip.bi.@base.application.@base.IModifiableList getOperands();
		
		void setOperator(MultiTransientHierarchySelectionOperator mthso);
		
		bool validate();
	}
}
