/*
 * Builds one receiver for each row of an RFC table.
 */
using System.Collections;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri
{
	/// <summary>A list of RRIReceiver instances encapsulating the RFC structure. </summary>
	public class ProviderRRIReceiverList : java.util.ArrayList
	{
		private const long serialVersionUID = 6082356187300414182L;
		/// <summary>
		/// The capacity is set from the table's row count before any rows are read.
		/// </summary>
		public ProviderRRIReceiverList(IRfcTable receiverList, ProviderSelectionObject selector) : base(((java.util.List)receiverList).size())
		{
			// The cursor is reset first so that every row is read, wherever an earlier reader left
			// it.
			receiverList.beforeFirstRow();
			while (receiverList.nextRow())
			{
				add(new ProviderRRIReceiver(receiverList, selector));
			}
		}
	}
}
