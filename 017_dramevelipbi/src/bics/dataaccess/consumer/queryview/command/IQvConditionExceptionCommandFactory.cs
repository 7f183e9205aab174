/*
 * Builds command parameter lists that switch conditions and exceptions on or off, toggle them, or
 * define them in full. setCondition takes a drill context, data-cell conditions and
 * characteristics. setException takes thresholds, characteristic contexts with a
 * CharacteristicContextOperator, structure contexts and the axis for alert levels.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.command;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.command;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.command
{
	public interface IQvConditionExceptionCommandFactory
	{
		ICommandParameterList setConditionState(IQvCondition iqc, bool b);

		ICommandParameterList toggleConditionState(IQvCondition iqc);

		ICommandParameterList setExceptionState(IQvException iqe, bool b);

		ICommandParameterList toggleExceptionState(IQvException iqe);

		ICommandParameterList setCondition(string s, bool b, Condition.DrillContext cdc, IQvDataCellCondition[] iqdccarr, IQvCharacteristic[] iqcarr);

		ICommandParameterList setException(string s, bool b1, bool b2, QvException.AxisToApplyAlertLevels qeataal, IQvThreshold[] iqtarr, IQvCharacteristicContext[] iqccarr, QvException.CharacteristicContextOperator qecco, IQvStructureContext[] iqscarr, bool b3);
	}
}
