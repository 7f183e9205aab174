/*
 * Wraps one result grid's cell data as a flat data-value axis. The constructor sizes the axis from
 * the grid's two cell-array dimensions and builds one list per cell attribute, all with that
 * length. getDataValue reads every list at the same flat index and combines value, exception,
 * value type, unit and rounding into one cell through the supplied factory. Optional attributes
 * are kept as null lists and are checked for null at read time.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using java.lang;
using java.net;
using java.text;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.resultSet;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.conn.api.factory;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention;
using dramevel.ip.bi.bics.poly.ina.res.impl.type;
using dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet {
#region Types

    public class InaDataValueAxis : Object, IConnDataValueAxis {

        /// <summary>
        /// Total cell count, the product of the two entries of "CellArraySizes". For example, sizes
        /// 3 and 4 give 12.
        /// </summary>
        private readonly int dny;

        private readonly IInaInputReadiness inputReadiness;

        private readonly IHanaList exceptions;

        private readonly IHanaList dataCellList;

        private readonly IHanaList valuesRounded;

        private readonly IHanaList units;

        private readonly IHanaList unitTypes;

        private readonly IHanaList numericRounding;

        private readonly IHanaList cellValueTypes;

#endregion
#region Constructors

        public InaDataValueAxis(IJsonObject grid) {
            IJsonArray sizes = grid.getJSONArray("CellArraySizes");
            dny = sizes.getInt(0) * sizes.getInt(1);
            IJsonObject cells = grid.getJSONObject(InaConventionsResponseCells.getJsonName());
            // Without "InputReadinessStates", a shared empty readiness object is used instead of
            // per-cell states.
            if (grid.has("InputReadinessStates"))
                this.inputReadiness = new InaInputReadiness(grid, cells, dny);
            else
                this.inputReadiness = InaInputReadinessEmpty.INSTANCE;
            this.exceptions = HanaListFactory.INSTANCE.newHanaList(cells.getJSONObject("Exceptions"), this.dny);
            this.dataCellList = HanaListFactory.INSTANCE.newHanaList(cells.getJSONObject("Values"), this.dny);
            // "ValuesRounded", "NumericRounding" and "CellValueTypes" are optional. When a key is
            // absent, its field stays null, and getDataValue skips that attribute.
            IJsonObject roundedValues = cells.has("ValuesRounded") ? cells.getJSONObject("ValuesRounded") : null;
            this.valuesRounded = roundedValues != null ? HanaListFactory.INSTANCE.newHanaList(roundedValues, this.dny) : null;
            // "UnitDescriptions" takes precedence over "Units" when both are present. If neither
            // key exists, "Units" is still read.
            if (cells.has("UnitDescriptions"))
                this.units = HanaListFactory.INSTANCE.newHanaList(cells.getJSONObject("UnitDescriptions"), this.dny);
            else
                this.units = HanaListFactory.INSTANCE.newHanaList(cells.getJSONObject("Units"), this.dny);
            this.unitTypes = HanaListFactory.INSTANCE.newHanaList(cells.getJSONObject("UnitTypes"), this.dny);
            IJsonObject rounding = cells.has("NumericRounding") ? cells.getJSONObject("NumericRounding") : null;
            this.numericRounding = rounding != null ? HanaListFactory.INSTANCE.newHanaList(rounding, this.dny) : null;
            IJsonObject valueTypes = cells.has("CellValueTypes") ? cells.getJSONObject("CellValueTypes") : null;
            this.cellValueTypes = valueTypes != null ? HanaListFactory.INSTANCE.newHanaList(valueTypes, this.dny) : null;
        }

#endregion
#region Member Functions

        /// <summary>
        /// The index is a flat cell position within the range 0 to size() minus 1. The measure
        /// index is not used here.
        /// </summary>
        public virtual IPolyDataCell getDataValue(int index, int measureIndex, IConnDataCellFactory dataCellFactory) {
            object value = this.dataCellList.get(index);
            PolyValueException valueException = InaValueException.of(this.exceptions.getInt(index));
            if (this.cellValueTypes != null) {
                InaQueryDataCellValueType valueType = InaQueryDataCellValueType.of(this.cellValueTypes.getInt(index));
                // Applies only when value types are present and the raw value is numeric. A date
                // value of 0 with a NORMAL exception is marked ZERO. Otherwise the rounded value
                // is used if that list exists.
                if (valueType == InaQueryDataCellValueType.DATE && value is Number) {
                    if (((Number)value).intValue() == 0 && valueException == PolyValueException.NORMAL)
                        valueException = PolyValueException.ZERO;
                    else if (this.valuesRounded != null)
                        value = this.valuesRounded.get(index);
                }
                else if (valueType == InaQueryDataCellValueType.PERCENT && value is Number) {
                    // Percent values are scaled to percentage points, so 0.25 becomes 25.0.
                    value = new Double(((Number)value).doubleValue() * 100);
                }
            }
            InaUnitType unitType = InaUnitType.of(this.unitTypes.getInt(index));
            // -1 is passed when the grid carries no rounding list.
            int rounding = numericRounding != null ? numericRounding.getInt(index) : -1;
            InaUnitDefinition unitDefinition = new InaUnitDefinition(units.getString(index), unitType, rounding);
            // Planning support comes from the readiness object. In the empty case, it depends on
            // that shared instance.
            return dataCellFactory.newDataCell(value, valueException, inputReadiness.supportsPlanning(index), unitDefinition);
        }

        /// <summary>
        /// Equals the cell count computed in the constructor.
        /// </summary>
        public virtual int size() {
            return this.dny;
        }

#endregion
    }
}
