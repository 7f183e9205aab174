/*
 * Top-level command factory for a query view. It hands out the axis, condition/exception and RRI
 * sub-factories. It also builds its own parameter lists for data-cell properties, list
 * calculations, attributes, presentations, data entry mode, sign and zero presentation, and data
 * reload, adding these to the base ICommandFactory.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.command;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.command;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.command
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ICommandFactory" })]
	public interface IQvCommandFactory : ICommandFactory
	{
		IQvAxisCommandFactory axisCommands();

		IQvConditionExceptionCommandFactory conditionExceptionCommands();

		IQvRRICommandFactory rriCommands();

		ICommandParameterList setDataCellProperties(IQvDataCell iqdc, int i1, int i2, bool b);

		// This overload takes a detail calculation with a calculation direction, while the next
		// takes a result calculation.
		ICommandParameterList setListCalculation(IQvDataCell iqdc, DataCell.DetailCalculation dcdc, DataCell.CalculationDirection dccd, bool b1, bool b2);

		ICommandParameterList setListCalculation(IQvDataCell iqdc, DataCell.ResultCalculation dcrc, bool b);

		ICommandParameterList setAttributes(IQvCharacteristic iqc, IQvAttribute iqa, IAttribute[] iaarr, bool b1, bool b2);

		ICommandParameterList setPresentation(IQvCharacteristic iqc, IQvAttribute iqa, Presentation[] parr, bool b1, bool b2);

		ICommandParameterList setDataEntryMode(bool b);

		ICommandParameterList setSignPresentation(SignPresentation sp);

		ICommandParameterList setZeroPresentation(DataCell.ZeroPresentation dczp, string s);

		ICommandParameterList setReloadData();
	}
}
