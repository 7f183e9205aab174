/*
 * Represents a data-cell point address of the expanding kind, whose natural and virtual elements
 * are kept by the base class. It identifies itself as expanding through its point address type,
 * deserializer and data cell type. getIntersectionLines asks the matrix engine for this cell's
 * elements grouped per axis and builds one line address for every axis. Each line is a tuple
 * combination, or else a static range over the last area.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point
{

	/// <summary>
	/// Adressierung von Datenzellen
	/// 
	/// </summary>
	public class TdDataCellExpanding : AbstractTdDataCell
	{
		// Has no body; calling it runs this class's static initialization first.
		internal static void gxx()
		{
		}


	public TdDataCellExpanding(java.util.Map naturalElements, java.util.List virtualElements) : base(naturalElements, virtualElements)
	{
	}

	/// <summary>
	/// Turns any supported cell into the expanding kind. An expanding cell is returned as is and
	/// not copied; any other cell type throws IllegalStateException.
	/// </summary>
	public static TdDataCellExpanding fromGenericDataCell(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdDataCell dataCell)
	{
		if (dataCell is TdDataCellExpanding)
		{
			return (TdDataCellExpanding) dataCell;
		}
		else if (dataCell is TdDataCellSingle)
		{
			// A single cell is converted through the constructor that reuses its natural and
			// virtual elements.
			return new TdDataCellExpanding((TdDataCellSingle) dataCell);
		}
		else if (dataCell is dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable)
		{
			// A formula variable is cast to TdDataCellSingle and converted the same way. The
			// checks run in order, so a cell that is both single and a formula variable takes the
			// branch above.
			return new TdDataCellExpanding((TdDataCellSingle) dataCell);
		}
		else
		{
			throw new java.lang.IllegalStateException();
		}
	}

	public TdDataCellExpanding(java.util.List tupleElements, java.util.List virtualElements) : base(tupleElements, virtualElements)
	{
	}

	/// <summary>
	/// Die Kopie wird von Formelvariablen benutzt. Hier wird eine Kopie aus dem expandierenden
	/// Objekt erstellt, aber noch nicht an eine konkrete Position gesetzt
	/// </summary>
	/// <param name="singleDataCell">
	///            expandierter Datenzelle
	///  </param>
	public TdDataCellExpanding(TdDataCellSingle singleDataCell) : base(singleDataCell.getNaturalElements(), singleDataCell.getVirtualElements())
	{
	}

	/// <summary>
	/// Expanding cells address their lines as TdTupleCombination; getIntersectionLines below uses
	/// this for every tuple it builds.
	/// </summary>
	protected internal override dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine createTuple(java.util.Map naturalElements, dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement virtualElement)
	{
		return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination(naturalElements, virtualElement);
	}

	/// <summary>
	/// Copy-Konstruktor
	/// </summary>
	public TdDataCellExpanding(TdDataCellExpanding expandingDataCell) : base(expandingDataCell.getNaturalElements(), expandingDataCell.getVirtualElements())
	{
	}

	public override TdPointAddressType getPointAddressType()
	{
		return TdPointAddressType.DATA_CELL_POINT_ADDRESS_EXPANDING;
	}

	public override dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer deserializationMethod()
	{
		return dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.DATA_CELL_POINT_ADDRESS_EXPANDING;
	}

	/// <summary>
	/// Returns one line address per TdAxis value, or null when either per-axis lookup gives null.
	/// </summary>
	protected internal override dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap getIntersectionLines(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
	{
		dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation mi = engine.getMatrixInformation();

		dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap naturalElementsPerAxes = this.getNaturalElementsPerAxis(mi);
		dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap virtualElementsPerAxes = this.getVirtualElementsPerAxis(mi);

		// A missing lookup yields null for the whole result, never a partially filled map.
		if (naturalElementsPerAxes is null || virtualElementsPerAxes is null)
		{
			return null;
		}

		dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap result = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap();
		foreach (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis in dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.values())
		{
		java.util.Map naturalElements = (java.util.Map) naturalElementsPerAxes.get(axis);
		dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement virtualElement = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement) virtualElementsPerAxes.get(axis);

		// This fallback applies only when the axis has neither natural elements (null or empty)
		// nor a virtual element.
		if (((naturalElements is null) || naturalElements.isEmpty()) && (virtualElement is null))
		{
			// The empty-line characteristic is looked up on the opposite axis, not on the axis
			// being filled.
			bool hasEmptyLineCharacteristic = mi.getAddressLocations().hasEmptyLineCharacteristic(axis.opposite());

			if (hasEmptyLineCharacteristic)
			{
				dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural emptyLineCharacteristic = mi.getAddressLocations().getEmptyLineCharacteristic(axis.opposite());
				// A null map is left null and passed on as is. Otherwise the map taken from the
				// lookup gets one entry: the characteristic mapped to a result element with
				// default aggregation. For example, an empty map becomes a one-entry map before
				// createTuple runs.
				if (!(naturalElements is null))
				{
					naturalElements.put(emptyLineCharacteristic, new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementResult(emptyLineCharacteristic, dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION));
				}
				result.put(axis, createTuple(naturalElements, null));
			}
			else
			{
				// Without an empty-line characteristic, the axis is addressed as the static last
				// area instead of a tuple.
				result.put(axis, new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.range.TdStaticLineRangeAddress(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.LAST_AREA, axis));
			}
		}
		else
		{
			// The usual case: the axis's natural elements and its virtual element combine into a
			// single tuple.
			result.put(axis, createTuple(naturalElements, virtualElement));
		}
		}
		return result;
	}

	public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TableDesignSemanticDataCellType getDataCellType()
	{
		return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TableDesignSemanticDataCellType.EXPANDING;
	}
	}
}
