/*
 * Holds the value factory that list calculators share and reconciles the currency or unit of a
 * calculated result with that of one data cell. A subclass passes the factory to the constructor.
 * handleCurrencyUnit reads the cell only through its IRsDataCellCoreValues view. It either keeps
 * the result's own unit or replaces it with what RsCurrencyUnitMerger.merge makes of the two
 * units.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.currency;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
	public abstract class BaseCalculator : java.lang.Object
	{
		/// <summary>
		/// Factory that subclasses use to create result values; RankCalculator reads and writes it
		/// through a property that forwards to this field.
		/// </summary>
		protected internal IListCalculationValueFactory valueFactory;

		[LineNumberTable(new byte[]
		{
			159,
			169,
			104,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal BaseCalculator(IListCalculationValueFactory valueFactory)
		{
			this.valueFactory = valueFactory;
		}

		[LineNumberTable(new byte[]
		{
			159,
			181,
			118,
			129,
			113,
			127,
			1,
			127,
			1,
			124,
			102,
			108,
			163,
			127,
			1,
			127,
			1,
			124,
			102,
			108,
			227,
			69,
			151
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void handleCurrencyUnit(ListCalculationValue resultValue, IRsDataCellBase dataCell)
		{
			// Nothing changes when either side has no currency unit or both hold the very same
			// unit object; the test compares references, so two distinct but equal units still go
			// on to the checks below.
			if (resultValue.getCurrencyUnit() != null && ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues)dataCell).getCurrencyUnit() != null && (object)resultValue.getCurrencyUnit() != (object)((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues)dataCell).getCurrencyUnit())
			{
				// The currency path applies only when both units carry a currency; otherwise the
				// unit path in the else branch is tried instead.
				if (resultValue.getCurrencyUnit().hasCurrency() && ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues)dataCell).getCurrencyUnit().hasCurrency())
				{
					// Two non-mixed currencies with identical formatted text keep the result's
					// unit; a mixed currency on either side, or differing formatted text, falls
					// through to the merge.
					if (!resultValue.getCurrencyUnit().isMixedCurrency() && !((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues)dataCell).getCurrencyUnit().isMixedCurrency() && resultValue.getCurrencyUnit().getFormatted().Equals(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues)dataCell).getCurrencyUnit().getFormatted()))
					{
						resultValue.setCurrencyUnit(resultValue.getCurrencyUnit());
						return;
					}
				}
				else if (resultValue.getCurrencyUnit().hasUnit() && ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues)dataCell).getCurrencyUnit().hasUnit() && !resultValue.getCurrencyUnit().isMixedUnit() && !((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues)dataCell).getCurrencyUnit().isMixedUnit() && resultValue.getCurrencyUnit().getFormatted().Equals(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues)dataCell).getCurrencyUnit().getFormatted()))
				{
					resultValue.setCurrencyUnit(resultValue.getCurrencyUnit());
					return;
				}
				// Reached when currencies or units differ or are mixed, or when the two sides do
				// not both have a currency or both have a unit; the merged unit replaces the
				// result's unit.
				resultValue.setCurrencyUnit(RsCurrencyUnitMerger.merge(resultValue.getCurrencyUnit(), ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues)dataCell).getCurrencyUnit()));
			}
		}
	}
}
