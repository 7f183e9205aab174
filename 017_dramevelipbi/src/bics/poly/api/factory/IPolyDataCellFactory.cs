/*
 * Creates an IPolyDataCell from a value type, a value exception, an untyped value, its measure, a
 * flag and a unit definition.
 */
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting;
using dramevel.ip.bi.bics.poly.api.resultSet;
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.api.factory
{
	public interface IPolyDataCellFactory
	{
		IPolyDataCell newDataCell(PolyValueType pvt, PolyValueException pve, object o, IPolyMeasure ipm, bool b, IPolyUnitDefinition ipud);
	}
}
