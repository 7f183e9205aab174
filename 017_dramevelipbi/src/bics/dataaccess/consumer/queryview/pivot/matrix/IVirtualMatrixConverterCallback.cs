using dramevel.ip.bi.@base.application.display.layout;
using dramevel.ip.bi.@base.application.display.list;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix
{

	/**
	 * the UI KIT - just some functions to help build UI elements.
	 */
	public interface IVirtualMatrixConverterCallback
	{

		/**
		 * create control for data input...
		 */
		ILayoutInnerContent[] createContent_DataInput(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell ipc, ITextContent itc, int i1,int i2,bool b);

		/**
		 * create control for header input...
		 */
		ILayoutInnerContent[] createContent_HeaderInput(IPivotCell ipc);

		/**
		 * create control for the blank cell at top...
		 */
		ILayoutInnerContent createContent_BlankSpan(IPivotCell ipc);

		/**
		 *  @param ica --> command on key down...generic command action.
		 */
		void registerOnKeyDown(ICommandAction ica);

		/**
		 * @param itc - the UI widget - this is a really fancy label display...
		 * @param s - tooltip
		 */
		void setToolTip(ITextContent itc, string s);

	} // interface IVirtualMatrixConverterCallback
}
