/*
 * Planning data cell that holds a double value for a measure, boxed as java.lang.Double for the
 * numeric planning base class. Value errors go through getDoubleValueException. Decimal places
 * come from the measure's own data cell, and precision is fixed by the DOUBLE value type.
 */
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.poly.api.resultSet;
using dramevel.ip.bi.@base.application.@base;
using ValueException=dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning;
namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value{public class MokuRsDataCellDoublePlanning:AbstractMokuRsDataCellNumericPlanning,IMokuRsDataCellPlanning
{
public MokuRsDataCellDoublePlanning(double value, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measure) : base(java.lang.Double.valueOf(value), measure)
{
}
/// <summary>
/// Same rule as MokuRsDataCellDouble: NaN is UNDEFINED, infinity is OVERFLOW, otherwise the
/// numeric rule of the base class on the current (possibly entered) value.
/// </summary>
protected internal virtual ValueException getDoubleValueException()
{
return dramevel.ip.bi.bics.poly.provider.rs.dataCell.MokuRsDataCellDouble.getDoubleValueException(getValue(), base.getValueException());
}
public override ValueType getValueType()
{
return ValueType.DOUBLE;
}
public override ValueException getValueException()
{
// This goes through the virtual helper, so a subclass that overrides getDoubleValueException also
// changes this result.
return getDoubleValueException();
}
public override int getDefaultDecimalPlaces()
{
return measure.getDataCell().getDefaultDecimalPlaces();
}
public override int getNumericalPrecision()
{
// The measure is ignored here, so every instance reports the default precision of the double type.
return ValueType.DOUBLE.getDefaultPrecision();
}
}
}
