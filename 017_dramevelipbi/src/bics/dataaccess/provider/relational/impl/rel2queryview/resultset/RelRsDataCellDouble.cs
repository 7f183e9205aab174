/*
 * Holds one double measure of a relational result set, read from a record and then possibly
 * replaced by a minimum or maximum over detail cells. setRecord reads the number and the
 * key-figure formatting details. minimum and maximum scan the detail cells and adopt the winning
 * cell's whole state through copyContent, which overwrites any details set earlier. Value states
 * travel in the inherited valueException: ZERO for an exact 0.0, ERROR when parsing fails, and
 * NULL when no detail cell qualifies.
 */
using IKVM.Attributes;
using System;
using java;
using com;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	public class RelRsDataCellDouble : RelRsDataCell
	{
		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void hum()
		{
		}

		/// <summary>
		/// Shared placeholders for mixed units, built once in the static constructor:
		/// MIXED_CURRENCY with true and MIXED_UNIT with false.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static IProviderRsCurrencyUnit MIXED_CURRENCY;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static IProviderRsCurrencyUnit MIXED_UNIT;
		private int weightingFactor;
		private double value;
		/// <summary>
		/// Set only when the key figure implements IKeyfigureDetails, or copied from a master cell;
		/// otherwise they keep their defaults of false and 0.
		/// </summary>
		private bool dataCellDetails;
		private int defaultDecimalPlaces;
		private int numericalPrecision;
		[LineNumberTable(new byte[]
		{
			159,
			156,
			232,
			78,
			231,
			50
		})]
		public RelRsDataCellDouble() : base()
		{
			weightingFactor = 1;
		}

		public override int getNumericalPrecision()
		{
			return numericalPrecision;
		}

		[LineNumberTable(new byte[]
		{
			41,
			113,
			107,
			112,
			107,
			101,
			139,
			101,
			112,
			107,
			101,
			203
		})]
		private void adjustCurrency(RelRsDataCellDouble otherDataCell)
		{
			// Compared by reference, so only the very same unit object leaves currencyUnit
			// unchanged. Otherwise this cell's own unit decides between mixed currency and mixed
			// unit, and the other cell's unit counts only when this cell has none: null here
			// against a unit with a currency gives MIXED_CURRENCY.
			if ((object)currencyUnit != (object)otherDataCell.currencyUnit)
			{
				if (currencyUnit == null)
				{
					if (otherDataCell.currencyUnit.hasCurrency())
					{
						currencyUnit = MIXED_CURRENCY;
					}
					else
					{
						currencyUnit = MIXED_UNIT;
					}
				}
				else if (currencyUnit.hasCurrency())
				{
					currencyUnit = MIXED_CURRENCY;
				}
				else
				{
					currencyUnit = MIXED_UNIT;
				}
			}
		}

		[LineNumberTable(new byte[]
		{
			160,
			104,
			103,
			103,
			108,
			108,
			108,
			114
		})]
		protected internal override void copyContent(RelRsDataCell masterDataCell)
		{
			base.copyContent(masterDataCell);
			// The master must be a RelRsDataCellDouble or this cast throws; weightingFactor is not
			// copied and keeps this cell's value.
			RelRsDataCellDouble relRsDataCellDouble = (RelRsDataCellDouble)(object)masterDataCell;
			numericalPrecision = relRsDataCellDouble.numericalPrecision;
			defaultDecimalPlaces = relRsDataCellDouble.defaultDecimalPlaces;
			dataCellDetails = relRsDataCellDouble.dataCellDetails;
			value = (double)((RelRsDataCellDouble)(object)masterDataCell).value;
		}

		public override double getValue()
		{
			return value;
		}

		[LineNumberTable(new byte[]
		{
			159,
			158,
			144
		})]
		static RelRsDataCellDouble()
		{
			MIXED_CURRENCY = new RelRsCurrencyUnitMixed(true);
			MIXED_UNIT = new RelRsCurrencyUnitMixed(false);
		}

		[LineNumberTable(new byte[]
		{
			159,
			179,
			136,
			176,
			125,
			115,
			159,
			26,
			102,
			235,
			69,
			117,
			103,
			103,
			103,
			113,
			140
		})]
		protected internal override void setRecord(IRecords record, RelRsCurrencyUnitContainer currencyUnitContainer)
		{
			base.setRecord(record, currencyUnitContainer);
			// A record is parsed only while the base left the state NORMAL; otherwise value keeps
			// whatever it held before.
			if ((object)valueException == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL)
			{
				try
				{
					value = (double)record.getDouble(dataCell.getProviderKeyFigure().getValueField());
					if (value == 0.0)
					{
						valueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO;
					}
				}
				catch (java.lang.NumberFormatException)
				{
					valueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ERROR;
				}
			}
			if ((object)dataCell.getProviderKeyFigure() is dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails)
			{
				dataCellDetails = true;
				// The default of 2 decimal places is replaced at once by the key figure's own
				// setting, while the precision of 7 stays fixed.
				defaultDecimalPlaces = 2;
				numericalPrecision = 7;
				dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails keyfigureDetails = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails)(object)dataCell.getProviderKeyFigure();
				defaultDecimalPlaces = keyfigureDetails.getDefaultDecimalPlaces();
			}
		}

		[LineNumberTable(new byte[]
		{
			60,
			98,
			120,
			108,
			121,
			103,
			226,
			60,
			232,
			72,
			102,
			108,
			139
		})]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;>;)V")]
		protected internal override void minimum(java.util.Set detailDataCells)
		{
			// cnt only marks that a qualifying cell was found. The first such cell is copied
			// unconditionally, and later ones only when strictly smaller. For values 5, 3, 3 the
			// cell takes 5, then the first 3, and ignores the second 3, so a tie keeps the
			// earliest cell in the set's iteration order.
			int cnt = 0;
			java.util.Iterator iterator = detailDataCells.iterator();
			while (iterator.hasNext())
			{
				RelRsDataCell dataCell = (RelRsDataCell)(object)iterator.next();
				if (checkDataCellForAggregation(dataCell))
				{
					if (cnt == 0 || value > (double)dataCell.getValue())
					{
						copyContent(dataCell);
						cnt = 1;
					}
				}
			}
			// With an empty set or no qualifying cell, the result is 0.0 marked NULL rather than a
			// leftover value.
			if (cnt == 0)
			{
				value = 0.0;
				valueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL;
			}
		}

		[LineNumberTable(new byte[]
		{
			77,
			98,
			120,
			108,
			121,
			103,
			226,
			60,
			232,
			72,
			102,
			108,
			139
		})]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;>;)V")]
		protected internal override void maximum(java.util.Set detailDataCells)
		{
			int cnt = 0;
			java.util.Iterator iterator = detailDataCells.iterator();
			while (iterator.hasNext())
			{
				RelRsDataCell dataCell = (RelRsDataCell)(object)iterator.next();
				if (checkDataCellForAggregation(dataCell))
				{
					// Mirrors minimum with a strictly larger test, so for 2, 7, 7 the first 7
					// wins.
					if (cnt == 0 || value < (double)dataCell.getValue())
					{
						copyContent(dataCell);
						cnt = 1;
					}
				}
			}
			if (cnt == 0)
			{
				value = 0.0;
				valueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL;
			}
		}

		public override bool hasDataCellDetails()
		{
			return dataCellDetails;
		}

		public override int getDefaultScalingFactor()
		{
			return 0;
		}

		public override int getDefaultDecimalPlaces()
		{
			return defaultDecimalPlaces;
		}

		[LineNumberTable((ushort)231)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Uses Java's double formatting, so 1 prints as "1.0", and the value state does not
			// appear.
			return java.lang.String.valueOf(value);
		}
	}
}
