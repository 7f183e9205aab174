/*
 * Builds command parameter lists that sort a characteristic's results by member, attribute, a data
 * cell's values, selection or hierarchy. Member and attribute sorting also take a Presentation.
 * Every variant except hierarchy sorting takes a Sorting.Direction.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.command;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.command;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.command
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ISortCommandFactory" })]
	public interface IQvSortCommandFactory : ISortCommandFactory
	{
		ICommandParameterList setResultSortingByMember(IQvCharacteristic iqc, Presentation p, Sorting.Direction sd);

		ICommandParameterList setResultSortingByAttribute(IQvCharacteristic iqc, IQvAttribute iqa, Presentation p, Sorting.Direction sd);

		ICommandParameterList setResultSortingByValue(IQvCharacteristic iqc, IQvDataCell iqdc, Sorting.Direction sd);

		ICommandParameterList setResultSortingBySelection(IQvCharacteristic iqc, Sorting.Direction sd);

		ICommandParameterList setResultSortingByHierarchy(IQvCharacteristic iqc);
	}
}
