/*
 * Represents an integer key-figure cell in the relational result set. setRecord loads its long
 * value from a record, and sum, count, minimum and maximum rebuild it from a set of detail cells.
 * The number lives in the value field, while the value-exception state comes from the
 * RelRsDataCell base. The aggregations write both, and minimum and maximum take both over through
 * copyContent. Results are read back through getInt, getValue or ToString.
 */
using System;
using java.util;
using System.Runtime.CompilerServices;
using IKVM.Runtime;
using ValueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	public class RelRsDataCellInteger : RelRsDataCell
	{
		private long value;

		public RelRsDataCellInteger()
		{
		}

		/// <summary>
		/// An empty input only marks the cell NULL and leaves value as it was. Otherwise the values
		/// of qualifying cells are added through double and converted back to long; e.g. details 3
		/// and 4 give 7.
		/// </summary>
		protected internal override void sum(Set detailDataCells)
		{
			if (detailDataCells.isEmpty())
			{
				this.valueException = ValueException.NULL;
			}
			else
			{
				long total = 0L;
				ValueException valueException = null;
				Iterator iterator = detailDataCells.iterator();
				while (iterator.hasNext())
				{
					RelRsDataCell relRsDataCell = (RelRsDataCell)iterator.next();
					if (base.checkDataCellForAggregation(relRsDataCell))
					{
						total = ByteCodeHelper.d2l((double)total + relRsDataCell.getValue());
					}
					// The state is tracked over every detail, including those skipped for the
					// total. If all details share one state, it is adopted. Any mismatch collapses
					// it to NORMAL, which leaves the cell's own state unchanged.
					if (valueException == null)
					{
						valueException = relRsDataCell.getValueException();
					}
					else if (valueException != relRsDataCell.getValueException())
					{
						valueException = ValueException.NORMAL;
					}
				}
				if (valueException != null && valueException != ValueException.NORMAL)
				{
					this.valueException = valueException;
				}
				this.value = total;
			}
		}

		/// <summary>
		/// A calculated detail adds the count it already holds, and any other detail counts as one;
		/// e.g. two plain cells and a calculated cell holding 5 give 7. An empty set gives 0, and
		/// the state is always set to NORMAL.
		/// </summary>
		protected internal override void count(Set detailDataCells)
		{
			this.value = 0L;
			Iterator iterator = detailDataCells.iterator();
			while (iterator.hasNext())
			{
				RelRsDataCell relRsDataCell = (RelRsDataCell)iterator.next();
				if (relRsDataCell.isCalculatedValue())
				{
					this.value += relRsDataCell.getInt();
				}
				else
				{
					this.value++;
				}
			}
			this.valueException = ValueException.NORMAL;
		}

		/// <summary>
		/// The first qualifying cell is copied whole, and later ones only when strictly smaller, so
		/// ties keep the earliest. If no cell qualifies, the cell becomes 0 with state NULL.
		/// </summary>
		protected internal override void minimum(Set detailDataCells)
		{
			int found = 0;
			Iterator iterator = detailDataCells.iterator();
			while (iterator.hasNext())
			{
				RelRsDataCell relRsDataCell = (RelRsDataCell)iterator.next();
				if (base.checkDataCellForAggregation(relRsDataCell))
				{
					if (found == 0 || this.value > relRsDataCell.getValue())
					{
						this.copyContent(relRsDataCell);
						found = 1;
					}
				}
			}
			if (found == 0)
			{
				this.value = 0L;
				this.valueException = ValueException.NULL;
			}
		}

		/// <summary>
		/// Mirrors minimum but replaces only on a strictly larger value.
		/// </summary>
		protected internal override void maximum(Set detailDataCells)
		{
			int found = 0;
			Iterator iterator = detailDataCells.iterator();
			while (iterator.hasNext())
			{
				RelRsDataCell relRsDataCell = (RelRsDataCell)iterator.next();
				if (base.checkDataCellForAggregation(relRsDataCell))
				{
					if (found == 0 || this.value < relRsDataCell.getValue())
					{
						this.copyContent(relRsDataCell);
						found = 1;
					}
				}
			}
			if (found == 0)
			{
				this.value = 0L;
				this.valueException = ValueException.NULL;
			}
		}

		protected internal override void copyContent(RelRsDataCell masterDataCell)
		{
			base.copyContent(masterDataCell);
			// The master must be a RelRsDataCellInteger, or the cast throws.
			this.value = ((RelRsDataCellInteger)masterDataCell).value;
		}

		protected internal override void setRecord(IRecords record, RelRsCurrencyUnitContainer currencyUnitContainer)
		{
			base.setRecord(record, currencyUnitContainer);
			// The record is read only when the base left the state NORMAL. A zero value is marked
			// ZERO. An unparseable one is marked ERROR and keeps whatever value was there before.
			if (this.valueException == ValueException.NORMAL)
			{
				try
				{
					this.value = record.getInt(this.dataCell.getProviderKeyFigure().getValueField());
					if (this.value == 0L)
					{
						this.valueException = ValueException.ZERO;
					}
				}
				catch (java.lang.NumberFormatException)
				{
					this.valueException = ValueException.ERROR;
				}
			}
		}

		/// <returns>
		/// kf value
		/// </returns>
		public override long getInt()
		{
			return this.value;
		}

		public override double getValue()
		{
			return (double)this.value;
		}

		public override string ToString()
		{
			return java.lang.String.valueOf(this.value);
		}
	}
}
