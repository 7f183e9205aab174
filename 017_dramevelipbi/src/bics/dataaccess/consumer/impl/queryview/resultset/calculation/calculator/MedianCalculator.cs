/*
 * Computes the median of the data cells fed to it one at a time. reset must run first, because it
 * creates the list that addDataCell fills. addDataCell builds one result value from the first
 * accepted cell and adjusts its formatting from later numeric cells. compute then sorts the
 * collected cells and writes the middle value, or the mean of the two middle values, into that
 * same result object.
 */
using System;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
	using IRsDataCellBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase;
	using IListCalculationValueFactory = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValueFactory;
	using ListCalculationValue = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
	using ResultSet = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
	using dramevel.ip.bi.@base.application.@base;
	using ArrayList = java.util.ArrayList;
	using Collections = java.util.Collections;
	using Comparator = java.util.Comparator;
	using Date = java.util.Date;
	using List = java.util.List;
	using ImplementsAttribute = global::IKVM.Attributes.ImplementsAttribute;
	using LineNumberTableAttribute = global::IKVM.Attributes.LineNumberTableAttribute;
	using SignatureAttribute = global::IKVM.Attributes.SignatureAttribute;
	
	
	/// <summary> Calculates the median of a list of values.</summary>
	[ImplementsAttribute(new System.String[]{"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IResultValueCalculator"})]
	public class MedianCalculator:BaseCalculator, IResultValueCalculator
	{
		// One comparator shared by all instances; the order it defines over the cells decides
		// which cells count as the middle ones.
		[SignatureAttribute("Ljava/util/Comparator<-Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/IRsDataCellBase;>;")]
		private static Comparator dataCellComparator;
		
		// When true, only cells whose value exception is NORMAL are taken. When false, every
		// non-string cell reaches the value handling.
		private readonly bool nonZero;
		
		// Null until the first accepted cell arrives, then reused as the result. compute
		// overwrites its number, date or time span with the median.
		protected internal ListCalculationValue value;
		
		// Created only in reset, so addDataCell before any reset finds it null.
		[SignatureAttribute("Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/IRsDataCellBase;>;")]
		private ArrayList valuesList;
		
		[LineNumberTableAttribute((ushort)21)]
      static MedianCalculator()
		{
			dataCellComparator = new DataCellComparator();
		}
		
		[LineNumberTableAttribute(new byte[]{159, 133, 163, 105, 103})]
		public MedianCalculator(IListCalculationValueFactory valueFactory, bool nonZero):base(valueFactory)
		{
			this.nonZero = nonZero;
		}
		
        [LineNumberTableAttribute(new byte[]{159, 191, 167, 107, 109, 101, 139})]
		public virtual void  reset()
		{
			value = null;
			if (valuesList == null)
			{
				// Allocated once and cleared on later resets, so one instance can be reused across
				// groups.
				valuesList = new ArrayList(20);
			}
			else
			{
				valuesList.clear();
			}
		}
		
		/// <seealso cref="dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IResultValueCalculator.addDataCell(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase)">
		/// </seealso>
		[LineNumberTableAttribute(new byte[]{15, 112, 113, 130, 123, 107, 115, 133, 112, 159, 32, 149, 113, 113, 113, 165, 118, 145, 118, 177, 237, 69, 112, 173})]
		public virtual bool addDataCell(IRsDataCellBase dataCell)
		{
			if (((IRsDataCellBaseValues) dataCell).getBaseValueType().isString())
			{
				// cannot compute median for strings.
				value = valueFactory.getUndefinedValue();
				// This is the only path that returns true; every other path returns false.
				return true;
			}
			// handle non zeros
			if (!nonZero || ((IRsDataCellCoreValues) dataCell).getValueException() == ResultSet.ValueException.NORMAL)
			{
				// not those without a value.
				if (value == null)
				{
					// With nonZero false, the seed may come from a cell that is ZERO or NULL
					// rather than NORMAL.
					value = valueFactory.createValue(dataCell, true);
				}
				else if (((IRsDataCellCoreValues) dataCell).getValueException() == ResultSet.ValueException.NORMAL)
				{
					// Currency, decimal places and precision are merged only when the result is
					// numeric; date and time span results keep the seed's settings.
					if (value.getValueType() == ValueType.INTEGER || value.getValueType() == ValueType.DOUBLE || value.getValueType() == ValueType.LONG)
					{
						// A ZERO seed gives up its formatting to the first normal cell that
						// follows.
						if (value.getValueException() == ResultSet.ValueException.ZERO)
						{
							// value was zero. so use the currency unit from this cell
							value.setCurrencyUnit(((IRsDataCellCoreValues) dataCell).getCurrencyUnit());
							value.setDefaultDecimalPlaces(((IRsDataCell) dataCell).getDefaultDecimalPlaces());
							value.setNumericalPrecision(((IRsDataCell) dataCell).getNumericalPrecision());
						}
						else
						{
							// The smallest value seen wins: seeds with 2 decimal places, then a
							// cell with 0, leave 0.
							if (value.getDefaultDecimalPlaces() > ((IRsDataCell) dataCell).getDefaultDecimalPlaces())
							{
								value.setDefaultDecimalPlaces(((IRsDataCell) dataCell).getDefaultDecimalPlaces());
							}
							if (value.getNumericalPrecision() > ((IRsDataCell) dataCell).getNumericalPrecision())
							{
								value.setNumericalPrecision(((IRsDataCell) dataCell).getNumericalPrecision());
							}
							handleCurrencyUnit(value, dataCell);
						}
					}
				}
				// Cells with a NULL exception can still seed the result, but they never enter the
				// median.
				if (((IRsDataCellCoreValues) dataCell).getValueException() != ResultSet.ValueException.NULL)
				{
					valuesList.add(dataCell);
				}
			}
			return false;
		}
		
		/// <seealso cref="dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IResultValueCalculator.compute()">
		/// </seealso>
		[LineNumberTableAttribute(new byte[]{59, 108, 102, 107, 130, 117, 135, 142, 103, 199, 144, 108, 100, 137, 116, 115, 107, 127, 12, 112, 124, 101, 159, 4, 133, 114, 107, 123, 112, 113, 101, 177})]
		public virtual ListCalculationValue compute()
		{
			int size = valuesList.size();
			if (size == 0)
			{
				// No cell was accepted at all, so there is no result.
				if (value == null)
				{
					return null;
				}
				else if (value.getValueException() == ResultSet.ValueException.UNDEFINED)
				{
					return value;
				}
				// Cells were accepted but all of them were NULL.
				return valueFactory.getNullValue();
			}
			// A string cell marked the whole group undefined, so numbers collected before it are
			// ignored.
			if (value.getValueException() == ResultSet.ValueException.UNDEFINED)
			{
				return value;
			}
			if (size == 1)
			{
				// With one collected cell that cell's value is returned, so no sorting or
				// copying is done.
				if (value.getValueException() == ResultSet.ValueException.NULL)
				{
					// The seed came from a NULL cell, so the result is rebuilt from the one real
					// value instead.
					value = valueFactory.createValue((IRsDataCellBase) valuesList.get(0), true);
				}
				return value;
			}
			Collections.sort((List) valuesList, dataCellComparator);
			ValueType valueType = value.getValueType();
			// With 4 cells, index is 2, so the entries at 1 and 2 are averaged. With 5 cells,
			// index is 2, so the entry at 2 is used alone.
			int index = size / 2;
            IRsDataCell c;
			if (index * 2 == size)
			{
                c = (IRsDataCell)valuesList.get(index - 1);
                IRsDataCell c2 = (IRsDataCell)valuesList.get(index);
				if (valueType.isDateBased())
				{
					// The mean of the two timestamps in milliseconds, with integer division
					// truncating any half millisecond.
					value.setDate(new Date((((IRsDataCellCoreValues) c).getDate().getTime() + ((IRsDataCellCoreValues) c2).getDate().getTime()) / 2L));
				}
				else if (valueType == ValueType.TIMESPAN)
				{
					value.setTimeSpan((((IRsDataCellCoreValues) c).getTimeSpan() + ((IRsDataCellCoreValues) c2).getTimeSpan()) / 2L);
				}
				else
				{
					// Floating division, so the middle values 3 and 4 give 3.5 even for integer
					// types.
					value.setValue((((IRsDataCellCoreValues) c).getValue() + ((IRsDataCellCoreValues) c2).getValue()) / 2d);
				}
			}
			else
			{
				c = (IRsDataCell) valuesList.get(index);
				if (valueType.isDateBased())
				{
					value.setDate(new Date(((IRsDataCellCoreValues) c).getDate().getTime()));
				}
				else if (valueType == ValueType.TIMESPAN)
				{
					value.setTimeSpan(((IRsDataCellCoreValues) c).getTimeSpan());
				}
				else
				{
					value.setValue(((IRsDataCellCoreValues) c).getValue());
				}
			}
			// The same object is returned on every call, so calling compute again without reset
			// re-sorts the list and overwrites it.
			return value;
		}
	}
}
