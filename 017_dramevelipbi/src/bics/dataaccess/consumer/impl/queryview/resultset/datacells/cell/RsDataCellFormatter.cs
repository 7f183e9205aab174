/*
 * Turns result-set cells into display text, using the result set's shared number formatter and the
 * sign, zero and mixed-value settings of its query view. getFormattedValue branches on the cell's
 * value exception. For numbers it joins the currency or unit prefix and suffix with the rounded
 * number from getValueStringInternal, then adds percent and virtual-entry markers.
 * getFormattedCurrencyUnitScaling builds the separate scaling and unit label. Both paths set the
 * formatter's fraction digits before formatting, because the formatter is shared and one call's
 * digits would otherwise carry into the next.
 */
using System;
using System.Runtime.CompilerServices;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell
{
	using IResultSetBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBase;
	using IRsCurrencyUnit = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit;
	using IRsDataCellFormatter = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormatter;
	using IRsDataCellFormattingSource = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormattingSource;
	using ResultSet = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
	using INumberFormatterBase = dramevel.ip.bi.@base.service.formatter.INumberFormatterBase;

	/// <summary>
	/// Data cell formatter which encapsulates the
	/// method getFormattedValue.
	/// </summary>
	public sealed partial class RsDataCellFormatter : global::java.lang.Object, IRsDataCellFormatter
	{
		/// <summary>
		/// Sets both minimum and maximum fraction digits to the cell's decimal places, so with 2
		/// places 1.5 prints as 1.50; the setting stays on the shared formatter until the next call
		/// changes it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setDecimalFormat(IRsDataCellFormattingSource dataCell)
		{
			int decimalPlaces = dataCell.getDecimalPlaces();

			resultSet.getNumberFormatter().setMaximumFractionDigits(decimalPlaces);
			resultSet.getNumberFormatter().setMinimumFractionDigits(decimalPlaces);
		}

		/// <summary>
		/// Percent values get just "%". Scaling 3 without a unit gives "* " followed by 1000
		/// formatted with no decimals, and with a unit it also appends a space and the unit's text.
		/// Scaling 0 or below with a unit gives only the unit's text, scaling 0 without a unit
		/// gives "", and negative scaling without a unit gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getFormattedCurrencyUnitScaling(ValueType valueType, int scaling, IRsCurrencyUnit currencyUnit)
		{
			INumberFormatterBase numberFormatter = resultSet.getNumberFormatter();
			if (valueType == ValueType.PERCENT)
			{
				return "%";
			}

			else
			{
				if (scaling < 0 && currencyUnit == null)
				{
					return null;
				}
				numberFormatter.setMaximumFractionDigits(0);

				numberFormatter.setMinimumFractionDigits(0);

				if (scaling > 0 && currencyUnit == null)
				{
					return (new global::java.lang.StringBuilder("* ").append(numberFormatter.format(powerOf10(scaling)))).ToString();
				}

				else
				{
					if (scaling > 0 && currencyUnit != null)
					{
						return (new global::java.lang.StringBuilder("* ").append(numberFormatter.format(powerOf10(scaling))).append(" ").append(currencyUnit.getFormatted())).ToString();
					}

					else
					{
						if (currencyUnit == null)
						{
							return "";
						}

						else
						{
							return currencyUnit.getFormatted();
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns fixed constants for 0 to 9 and uses Math.pow for any other power; within this
		/// class it is only reached with positive scaling.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double powerOf10(int power)
		{
			switch (power)
			{

			case 0:
				return 1f;

			case 1:
				return 10d;

			case 2:
				return 100d;

			case 3:
				return 1000d;

			case 4:
				return 10000d;

			case 5:
				return 100000d;

			case 6:
				return 1000000d;

			case 7:
				return 10000000d;

			case 8:
				return 100000000d;

			case 9:
				return 1000000000d;

			default:
				return global::java.lang.Math.pow(10d, power);
			}
		}
		/// <summary>
		/// The number of a cell, rounded to its decimal places, with the sign as the query view
		/// presents it. Dates and strings keep their value string.
		/// </summary>
		private string getValueStringInternal(IRsDataCellFormattingSource dataCell)
		{
			ValueType valueType = dataCell.getValueType();
			if (valueType == null || valueType.isDateTime() || valueType.isString())
			{
				return dataCell.getValueString();
			}
			setDecimalFormat(dataCell);
			// The cast requires the result set's formatter to implement INumberFormatter; any
			// other formatter raises InvalidCastException here.
			global::dramevel.ip.bi.@base.service.formatter.INumberFormatter numberFormatter = (global::dramevel.ip.bi.@base.service.formatter.INumberFormatter)resultSet.getNumberFormatter();
			double value = dataCell.getRoundedValue();
			// When the query view asks for brackets or a trailing minus, negative values are
			// formatted as their absolute value, so -1.5 with two decimals becomes "(1.50)" or
			// "1.50-"; any other sign presentation lets the formatter print the sign itself.
			if (value < 0.0)
			{
				global::dramevel.ip.bi.@base.application.@base.SignPresentation signPresentation = resultSet.getQueryView().getSignPresentation();
				if (signPresentation == global::dramevel.ip.bi.@base.application.@base.SignPresentation.BRACKETS)
				{
					return (new global::java.lang.StringBuilder("(")).append(numberFormatter.format(-value)).append(")").ToString();
				}
				if (signPresentation == global::dramevel.ip.bi.@base.application.@base.SignPresentation.AFTER_NUMBER)
				{
					return (new global::java.lang.StringBuilder(numberFormatter.format(-value))).append("-").ToString();
				}
			}
			return numberFormatter.format(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RsDataCellFormatter(IResultSetBase resultSet) : base()
		{
			this.resultSet = resultSet;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getValueString(IRsDataCellFormattingSource dataCell)
		{
			string valueString = getValueStringInternal(dataCell);

			// Brackets mark a virtual entry only when there is text, so a null or empty value
			// comes back unchanged.
			if (dataCell.getHasVirtualEntry() && valueString != null && valueString.Length > 0)
			{
				return (new global::java.lang.StringBuilder("[").append(valueString).append("]")).ToString();
			}

			else
			{
				return valueString;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getFormattedValue(IRsDataCellFormattingSource dataCell)
		{
			ResultSet.ValueException valueException = dataCell.getValueException();

			if (valueException == ResultSet.ValueException.NULL || valueException == ResultSet.ValueException.NO_PRESENTATION)
			{
				return "";
			}

			else
			{
				if (valueException == ResultSet.ValueException.NORMAL || valueException == ResultSet.ValueException.ZERO)
				{
					// This path needs a non-null value type, since isDateTime is called on it
					// directly.
					ValueType valueType = dataCell.getValueType();

					if (valueType.isDateTime() || valueType.isString())
					{
						return dataCell.getValueString();
					}

					else
					{
						int appendUnit = 1;

						IRsCurrencyUnit currencyUnit = dataCell.getCurrencyUnit();

						string prefix;
						string suffix;
						string value;
						string formattedValue;
						if (currencyUnit != null && !currencyUnit.isEmpty())
						{
							prefix = currencyUnit.getPrefix();
							suffix = currencyUnit.getSuffix();

							value = null;

							// For a zero that cannot be edited, the query view's zero presentation
							// decides: NORMAL keeps the units, NO_CURRENCIES_UNITS drops prefix
							// and suffix but still formats the number, and any other setting
							// returns the raw value string with no units, percent sign or
							// brackets.
							if (valueException == ResultSet.ValueException.ZERO && !dataCell.isDataEntryEnabled())
							{

								dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation zeroPresentation = resultSet.getQueryView().getZeroPresentation();

								if (zeroPresentation != dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation.NORMAL)
								{
									if (zeroPresentation == dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation.NO_CURRENCIES_UNITS)
									{
										prefix = "";
										suffix = "";
									}

									else
									{
										return dataCell.getValueString();
									}
								}
							}

							// A prefix starting with "1 /" is not shown in front; the unit's
							// formatted currencies go after the value instead.
							if (global::java.lang.String.instancehelper_startsWith(prefix, "1 /"))
							{

								prefix = "";

								suffix = currencyUnit.getFormattedCurrencies();
							}

							// For mixed currencies or units the number appears only if the query
							// view allows it, otherwise value stays null; clearing appendUnit also
							// stops the percent sign being added.
							if (currencyUnit.isMixedCurrency() || currencyUnit.isMixedUnit())
							{

								if (resultSet.getQueryView().showNumbersForMixedValues())
								{

									value = getValueStringInternal(dataCell);
								}

								appendUnit = 0;
							}

							else
							{
								value = getValueStringInternal(dataCell);
							}

							// Joins the parts that are present with single spaces: prefix "$" and
							// value "1.50" give "$ 1.50", value "3" with suffix "kg" gives "3 kg",
							// and a null value leaves only the prefix and suffix.
							if (!global::java.lang.String.instancehelper_equals(prefix, ""))
							{
								if (!global::java.lang.String.instancehelper_equals(suffix, ""))
								{
									formattedValue = (new global::java.lang.StringBuilder(value != null ? (new global::java.lang.StringBuilder(prefix)).append(" ").append(value).ToString() : prefix)).append(" ").append(suffix).ToString();
								}

								else
								{
									formattedValue = value != null ? (new global::java.lang.StringBuilder(prefix)).append(" ").append(value).ToString() : prefix;
								}
							}

							else
							{
								if (global::java.lang.String.instancehelper_equals(suffix, ""))
								{
									formattedValue = value != null ? value : "";
								}

								else
								{
									formattedValue = value != null ? (new global::java.lang.StringBuilder(value)).append(" ").append(suffix).ToString() : suffix;
								}
							}

						}

						else
						{
							formattedValue = getValueStringInternal(dataCell);
						}

						// A percent value with non-empty text gets " %" appended, so "12.50"
						// becomes "12.50 %".
						if (appendUnit != 0 && valueType == ValueType.PERCENT && global::java.lang.String.instancehelper_length(formattedValue) != 0)
						{
							formattedValue = (new global::java.lang.StringBuilder(formattedValue)).append(" %").ToString();
						}

						// Here the brackets are added even to empty text, unlike in
						// getValueString.
						if (dataCell.getHasVirtualEntry())
						{
							return (new global::java.lang.StringBuilder("[").append(formattedValue).append("]")).ToString();
						}

						else
						{
							return formattedValue;
						}
					}

				}

				// NO_OPERATION cells get the plain rounded number with no units or brackets; every
				// other value exception shows the cell's raw value string.
				if (valueException == ResultSet.ValueException.NO_OPERATION)
				{
					return getValueStringInternal(dataCell);
				}

				else
				{
					return dataCell.getValueString();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getFormattedCurrencyUnitScaling(IRsDataCellFormattingSource dataCell)
		{
			ValueType valueType = dataCell.getValueType();
			int scaling = dataCell.getScalingFactor();
			IRsCurrencyUnit currencyUnit = dataCell.getCurrencyUnit();
			return getFormattedCurrencyUnitScaling(valueType, scaling, currencyUnit);
		}

		/// <summary>
		/// Supplies the shared number formatter and the query view that every method here reads; it
		/// is set once in the constructor.
		/// </summary>
		private IResultSetBase resultSet;
	}

}
