using IKVM.Attributes;

using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
	/// <summary>
	/// Interface for an operator in a transient hierarchy of type node-based.
	/// </summary>
	public interface ITransientHierarchySelectionOperator : ITransientHierarchySelectionElement
	{
		/// <summary>
		/// Returns the operands object.
		/// 
		/// </summary>
		/// <returns>
		/// The operands attached to the operator object
		/// </returns>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/ITransientHierarchySelectionElement;>;")]
		IModifiableList getOperands();
		/// <summary>
		/// Sets the operation type.
		/// 
		/// </summary>
		/// <param name="op">
		/// The operation as defined in the interface
		/// </param>
		void setOperator(MultiTransientHierarchySelectionOperator op);
		/// <summary>
		/// Returns the operation type of an operator.
		/// 
		/// </summary>
		/// <returns>
		/// The operation if set, otherwise null
		/// </returns>
		MultiTransientHierarchySelectionOperator getOperator();
		/// <summary>
		/// Validates the completeness of the operator.
		/// </summary>
		new bool validate();
	}
}
