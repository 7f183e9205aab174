/*
 * Extends the public drill operation with internal calls that read tuple elements and drill levels
 * from a result set. It also extends Java Comparable, so drill operations can be ordered, for
 * example when they are sorted in a list.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{

	using IKVM.Attributes;
	using IQvDrillOperation = dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation;
	using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
	using IRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;
	using IResultSet = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;
	using Comparable = java.lang.Comparable;



	/// <summary>
	/// 
	/// @exclude
	/// @since 4.2
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation" })]
	public interface IQvDrillOperationInternal : IQvDrillOperation, Comparable
	{

		// Takes the tuple element directly, with no result set argument.
		void setCondensationElement(IRsAxisTupleElement irate);

		// Needs a result set argument, so the tuple element is read from whichever result set the
		// caller passes in.
		IRsAxisTupleElement getAxisTupleElement(IResultSet irs);

		/// <summary>
		/// @since 5.0
		/// </summary>
		int calculateDrillLevelForLevelVisibility(IResultSet irs, IRsAxisTupleElement irate);

		/// <summary>
		/// Special method to get a pseudo drill operation for free characteristics.
		/// </summary>
		/// <returns> </returns>
		IQvCharacteristicMember getCondensationMember();
	}

}
