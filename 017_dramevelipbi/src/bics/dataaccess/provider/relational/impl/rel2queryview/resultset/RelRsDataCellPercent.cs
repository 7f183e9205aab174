/*
 * Reads a percentage value for one data cell from a record and keeps the display settings of its
 * key figure. setRecord lets the base class set the cell state first, then reads the double only
 * for a NORMAL cell, marking zero and unparseable values. copyContent clones all of this from a
 * master cell, and the getters return the stored fields.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport;
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;
	using java;
	using java.lang;

	public class RelRsDataCellPercent : RelRsDataCell
	{
		private double value;

		private int defaultDecimalPlaces;

		private int numericalPrecision;

		private bool dataCellDetails;

		[LineNumberTable(13)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelRsDataCellPercent()
		{
		}

		public override int getNumericalPrecision()
		{
			return numericalPrecision;
		}

		[LineNumberTable(new byte[]
		{
			159,
			172,
			136,
			176,
			125,
			115,
			159,
			26,
			102,
			203,
			117,
			103,
			103,
			103,
			113,
			140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setRecord(IRecords @record, RelRsCurrencyUnitContainer currencyUnitContainer)
		{
			base.setRecord(@record, currencyUnitContainer);
			// An exception state already set by the base call leaves value untouched.
			if (this.valueException == ResultSet.ValueException.NORMAL)
			{
				try
				{
					this.value = (double)@record.getDouble(this.dataCell.getProviderKeyFigure().getValueField());
					// The comparison is exact, so only a stored 0.0 or -0.0 switches the state to
					// ZERO.
					if (this.value == 0.0)
					{
						this.valueException = ResultSet.ValueException.ZERO;
					}
				}
				catch (NumberFormatException)
				{
					// The previous value stays in place, and only the state records the failure.
					this.valueException = ResultSet.ValueException.ERROR;
				}
			}
			// Without key figure details, the three settings below are not reset and keep what
			// they held before, which for a new cell is 0, 0 and false.
			if (this.dataCell.getProviderKeyFigure() is IKeyfigureDetails)
			{
				// The 3 is overwritten a few lines below by the key figure's own decimal places,
				// while the precision of 7 stays.
				this.defaultDecimalPlaces = 3;
				this.numericalPrecision = 7;
				this.dataCellDetails = true;
				IKeyfigureDetails keyFigure = (IKeyfigureDetails)this.dataCell.getProviderKeyFigure();
				this.defaultDecimalPlaces = keyFigure.getDefaultDecimalPlaces();
			}
		}

		public override double getValue()
		{
			return this.value;
		}

		public override bool hasDataCellDetails()
		{
			return this.dataCellDetails;
		}

		/// <summary>
		/// Scaling is fixed at 0 for this cell type.
		/// </summary>
		public override int getDefaultScalingFactor()
		{
			return 0;
		}

		public override int getDefaultDecimalPlaces()
		{
			return this.defaultDecimalPlaces;
		}

		[LineNumberTable(new byte[]
		{
			48,
			103,
			103,
			108,
			108,
			108,
			114
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void copyContent(RelRsDataCell masterDataCell)
		{
			base.copyContent(masterDataCell);
			// The cast throws InvalidCastException if the master is not a RelRsDataCellPercent.
			RelRsDataCellPercent relRsDataCellPercent = (RelRsDataCellPercent)masterDataCell;
			this.numericalPrecision = relRsDataCellPercent.numericalPrecision;
			this.defaultDecimalPlaces = relRsDataCellPercent.defaultDecimalPlaces;
			this.dataCellDetails = relRsDataCellPercent.dataCellDetails;
			this.value = ((RelRsDataCellPercent)masterDataCell).value;
		}

		[LineNumberTable(133)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return String.valueOf(this.value);
		}
	}
}
