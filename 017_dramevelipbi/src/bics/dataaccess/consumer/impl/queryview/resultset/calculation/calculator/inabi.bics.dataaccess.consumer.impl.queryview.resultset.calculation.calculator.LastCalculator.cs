/*
 * Keeps the last usable data cell passed to addDataCell and turns it into a calculation value when
 * compute is called. Each accepted cell overwrites the one stored before it, so if cells A, B and
 * C all qualify, C is used. A string-typed cell sets the value to the factory's undefined value,
 * and compute returns that ahead of any stored cell. The stored cell is also the state container,
 * so getStateContainer and setState save and restore the partial result, and reset clears both the
 * value and the cell.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator {
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using IKVM.Attributes;

public class LastCalculator : DetailCalculatorSiblingsOnly, IResultValueCalculator
{
	/// <summary>
	/// When true, a cell is skipped if its value exception is anything other than NORMAL, not only
	/// when it is NULL.
	/// </summary>
	private bool nonZero;

	private IRsDataCellBase dataCell;

	[LineNumberTable(new byte[] { 159, 136, 99, 105, 103 })]
	public LastCalculator(IListCalculationValueFactory valueFactory, bool nonZero)
		: base(valueFactory)
	{
		this.nonZero = nonZero;
	}

	[HideFromReflection]
	protected internal ListCalculationValue value
	{
		[HideFromJava]
		get
		{
			return base.value;
		}
		[HideFromJava]
		set
		{
			base.value = value;
		}
	}

	[HideFromReflection]
	protected internal IListCalculationValueFactory valueFactory
	{
		[HideFromJava]
		get
		{
			return base.valueFactory;
		}
		[HideFromJava]
		set
		{
			base.valueFactory = value;
		}
	}

	[HideFromReflection]
	protected internal override void compute(int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
	{
		base.compute(columns, rows, dataCells, numberOfNotNullDataCells);
	}

	public override void reset()
	{
		value = null;
		dataCell = null;
	}

	[LineNumberTable(new byte[] { 159, 186, 112, 113, 194, 123, 162, 112, 130, 103 })]
	public override bool addDataCell(IRsDataCellBase dataCell)
	{
		// This is the only path that returns true, and the undefined value it sets takes
		// precedence in compute over any cell stored earlier.
		if (dataCell.getBaseValueType().isString())
		{
			value = valueFactory.getUndefinedValue();
			return true;
		}
		if (nonZero && dataCell.getValueException() != ResultSet.ValueException.NORMAL)
		{
			return false;
		}
		// This check also runs when nonZero is false, so NULL cells are ignored in both modes.
		if (dataCell.getValueException() == ResultSet.ValueException.NULL)
		{
			return false;
		}
		// This replaces any earlier accepted cell, which is how the last one wins.
		this.dataCell = dataCell;
		return false;
	}

	[LineNumberTable(new byte[] { 16, 107, 135, 107, 142 })]
	public override ListCalculationValue compute()
	{
		if (value != null)
		{
			return value;
		}
		if (dataCell == null)
		{
			return valueFactory.getNullValue();
		}
		return valueFactory.createValue(dataCell, true);
	}

	protected internal override bool hasStateContainer()
	{
		return true;
	}

	[LineNumberTable(new byte[] { 39, 108 })]
	public override void compute(IRsDataCellBase referenceDataCell, int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
	{
		compute(columns, rows, dataCells, numberOfNotNullDataCells);
	}

	protected internal override object getStateContainer()
	{
		return dataCell;
	}

	[LineNumberTable(new byte[] { 56, 103, 108 })]
	protected internal override void setState(ListCalculationValue value, object stateContainer)
	{
		base.setState(value);
		// The cast expects the object returned by getStateContainer. A null container restores the
		// no-cell state, which compute turns into the factory's null value.
		dataCell = (IRsDataCellBase)stateContainer;
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[LineNumberTable(1)]
	public override int getReferenceDataCellLevel()
	{
		return base.getReferenceDataCellLevel();
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[LineNumberTable(1)]
	public override bool requiresReferenceDataCell()
	{
		return base.requiresReferenceDataCell();
	}

	[HideFromReflection]
	protected internal override void setState(ListCalculationValue value)
	{
		base.setState(value);
	}
}
}
