/*
 * Builds command parameter lists for axis changes. These cover drilling a characteristic onto an
 * axis, an axis position or next to another characteristic, removing or exchanging drill-downs,
 * swapping axes, and setting result alignment, result visibility and axis hierarchy.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.command;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.command;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.command
{
	public interface IQvAxisCommandFactory
	{
		ICommandParameterList drillDown(IQvCharacteristic iqc, IQvAxis iqa);

		ICommandParameterList drillDown(IQvCharacteristic iqc, Axis a);

		/// <summary>
		/// Names the characteristic by string instead of by object.
		/// </summary>
		ICommandParameterList drillDown(string s, Axis a);

		ICommandParameterList drillDown(IQvCharacteristic iqc1, IQvCharacteristic iqc2);

		/// <summary>
		/// Unlike the two-argument form, this one also takes an int.
		/// </summary>
		ICommandParameterList drillDown(IQvCharacteristic iqc, IQvAxis iqa, int i);

		ICommandParameterList removeDrillDown(IQvCharacteristic iqc);

		ICommandParameterList exchange(IQvCharacteristic iqc1, IQvCharacteristic iqc2);

		ICommandParameterList swapAxes();

		ICommandParameterList setResultAlignment(IQvAxis iqa, Alignment a);

		ICommandParameterList setResultVisibility(IQvCharacteristic iqc, Visibility v);

		ICommandParameterList setAxisHierarchy(IQvAxis iqa, string s, bool b, int i);
	}
}
