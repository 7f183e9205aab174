/*
 * Answers selection queries for pivot lines: whether any line is selected, or one line chosen by
 * type and key.
 */
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants;


namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix
{
	public interface IVirtualLineSelectionState
	{
		bool isAnyLineSelected();
		bool isLineSelected(LineType lt, string s);
		bool isLineSelected(LineType lt, string s, GenericAxis ga, int i);

	}
}
