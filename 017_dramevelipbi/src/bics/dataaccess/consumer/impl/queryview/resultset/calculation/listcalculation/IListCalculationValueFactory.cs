/*
 * Declares a factory that builds ListCalculationValue objects from a value type, a value exception
 * or a data cell, and also supplies null and undefined values.
 */
using System;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation
{
	public interface IListCalculationValueFactory
	{
		ListCalculationValue createValue(dramevel.ip.bi.@base.application.@base.ValueType vt, bool b);
		ListCalculationValue createValue(dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException rsve, bool b);
		ListCalculationValue createValue(IRsDataCellBase irdcb, bool b);
		ListCalculationValue getNullValue();
		ListCalculationValue getUndefinedValue();
	}
}
