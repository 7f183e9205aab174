using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager
{

	/**
	 * the BICS object responsible to hide rows, unhide rows...in its all column created on initial buildup
	 * then hide and unhide rows afterwards.
	 */
	public interface IInteractiveMatrixCallback
	{

		/**
		 * go through rows and hide empty data rows..
		 * @param ivm - IVirtualMatrix (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix)
		 * @param isiiiii1 - header line..this is the column header
		 * @param isiiiii2 - this is the row header
		 * @param isiv  - this is the data we need to add empty rows
		 * @return - IVirtualMatrix
		 */
		IVirtualMatrix insertLines(IVirtualMatrix ivm, ISection_II_III isiiiii1, ISection_II_III isiiiii2, ISection_IV isiv);
	} // interface IInteractiveMatrixCallback

}
