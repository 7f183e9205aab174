/*
 * Holds one time-valued result cell as a long span and fills it either from a record or by
 * aggregating a set of detail cells. setRecord reads the span only when the inherited handling
 * left the value state NORMAL, and then marks a zero or unparsable value. sum adds the detail
 * values. minimum and maximum copy the whole content of the winning detail cell through
 * copyContent, so every detail cell they pick must be a RelRsDataCellTime.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using ValueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{

	public class RelRsDataCellTime : RelRsDataCell
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(12)]
		public RelRsDataCellTime()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 6, 103, 113 })]
		protected internal override void copyContent(RelRsDataCell masterDataCell)
		{
			base.copyContent(masterDataCell);
			// The cast requires the master cell to be a RelRsDataCellTime; the inherited copy runs
			// first and the span is copied after it.
			this.value = ((RelRsDataCellTime)masterDataCell).value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 165, 136, 176, 124, 109, 159, 26, 102, 171 })]
		protected internal override void setRecord(IRecords record, RelRsCurrencyUnitContainer currencyUnitContainer)
		{
			base.setRecord(record, currencyUnitContainer);
			// For any other state the span is not read and keeps whatever it held before.
			if (getValueException() == ValueException.NORMAL)
			{
				try
				{
					this.value = record.getTimeSpan(this.dataCell.getProviderKeyFigure().getValueField());
					// A zero span is still stored; only the state changes to ZERO.
					if (this.value == 0L)
					{
						this.valueException = ValueException.ZERO;
					}
				}
				catch (NumberFormatException)
				{
					// The span keeps its previous value when the field cannot be parsed.
					this.valueException = ValueException.ERROR;
				}
			}
		}

		public override long getTimeSpan()
		{
			return this.value;
		}

		public override double getValue()
		{
			return (double) this.value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 12, 107, 139, 99, 120, 108, 133, 239, 60, 232, 70, 103 })]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;>;)V")]
		protected internal override void sum(Set detailDataCells)
		{
			if (detailDataCells.isEmpty())
			{
				// An empty set still runs through the loop below, so the span ends as 0 with state
				// NULL.
				this.valueException = ValueException.NULL;
			}
			long total = 0L;
			Set set = detailDataCells;
			for (Iterator iterator = set.iterator(); iterator.hasNext(); )
			{
				RelRsDataCell dataCell = (RelRsDataCell) iterator.next();
				if (!checkDataCellForAggregation(dataCell))
				{
					continue;
				}
				// Each step adds in double and truncates back to long, e.g. a total of 3 and a
				// detail value of 2.0 give 5.
				total = (long) (total + dataCell.getValue());
			}
			this.value = total;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 27, 98, 120, 108, 122, 103, 226, 60, 232, 72, 102, 104, 139 })]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;>;)V")]
		protected internal override void minimum(Set detailDataCells)
		{
			bool found = false;
			Set set = detailDataCells;
			for (Iterator iterator = set.iterator(); iterator.hasNext(); )
			{
				RelRsDataCell dataCell = (RelRsDataCell) iterator.next();
				// The first qualifying cell is always copied; a later one is copied only when
				// strictly smaller than the span copied so far, so for 5, 3, 3 the first 3 wins.
				if (checkDataCellForAggregation(dataCell) && (!found || this.value > dataCell.getValue()))
				{
					this.copyContent(dataCell);
					found = true;
				}
			}
			// No detail cell passed the check, so the span is reset to 0 and marked NULL.
			if (!found)
			{
				this.value = 0L;
				this.valueException = ValueException.NULL;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 44, 98, 120, 108, 122, 103, 226, 60, 232, 72, 102, 104, 139 })]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;>;)V")]
		protected internal override void maximum(Set detailDataCells)
		{
			bool found = false;
			Set set = detailDataCells;
			for (Iterator iterator = set.iterator(); iterator.hasNext(); )
			{
				RelRsDataCell dataCell = (RelRsDataCell) iterator.next();
				// Mirrors minimum: a later cell replaces the copied one only when strictly larger,
				// so ties keep the earlier cell.
				if (checkDataCellForAggregation(dataCell) && (!found || this.value < dataCell.getValue()))
				{
					this.copyContent(dataCell);
					found = true;
				}
			}
			if (!found)
			{
				this.value = 0L;
				this.valueException = ValueException.NULL;
			}
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(114)]
		public override string ToString()
		{
			// Prints only the span in decimal, without the value state.
			return Long.ToString(this.value);
		}

		/// <summary>
		/// The span as read by record.getTimeSpan; getValue exposes the same number as a double for
		/// aggregation.
		/// </summary>
		private long value;
	}
}
