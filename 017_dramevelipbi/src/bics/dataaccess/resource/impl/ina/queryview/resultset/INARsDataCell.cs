/*
 * Wraps one numeric, date or time cell value from an INA result set as a provider data cell. The
 * constructor does all the work. It picks a value type, either from the query view cell's base
 * type or by inspecting the raw value. It then resolves the currency unit through the shared
 * container, converts the raw value to a double, and maps the integer exception code to a
 * ResultSet.ValueException. The getters only read these fields, and dates and times are kept as
 * milliseconds in the same double.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset
{
	[Modifiers(Modifiers.Super)]
	[Implements(new[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDetailsSupport"
	})]
	internal sealed class INARsDataCell : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDetailsSupport
	{
		// Numeric value, percent value times 100, or epoch milliseconds for parsed dates and
		// times; stays 0 when nothing is converted.
		private double value;

		private dramevel.ip.bi.@base.application.@base.ValueType valueType;

		// Null when the unit code was 0 or there was no query view cell; getCurrencyUnit replaces
		// null with the container's empty unit.
		private INARsCurrencyUnit currencyUnit;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private INAQvDataCell qvDataCell;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string currencyUnitString;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private INACurrencyUnitContainer currencyUnitContainer;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException valueException;

		// obj is the raw cell value, valueException the integer code from the response, and
		// unitCode a numeric unit code where 0 means no unit. Only codes 0, 2, 9 and 10 carry a
		// value to convert; for any other code, value stays 0.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 174, 232, 50, 140, 231, 70, 231, 71, 135,
			127, 34, 109, 107, 172, 104, 104, 114, 108, 154,
			98, 117, 127, 49, 114, 112, 151, 127, 6, 103,
			99, 112, 109, 124, 114, 141, 117, 109, 127, 6,
			109, 124, 114, 205, 103, 143, 101, 162, 110
		})]
		internal INARsDataCell(object obj, INAQvDataCell qvDataCell, int valueException, string unitString, int unitCode, INACurrencyUnitContainer unitContainer)
		{
			value = 0;
			valueType = null;
			currencyUnit = null;
			this.qvDataCell = qvDataCell;
			// The type is inferred from the raw value when there is no query view cell, when a
			// detail calculation applies, or when exception aggregation is COUNT or
			// COUNT_DISTINCT. Otherwise the cell's base value type is used.
			if (qvDataCell == null || qvDataCell.getDetailCalculation() != dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation.NONE || (qvDataCell.getExceptionAggregationMode() != null && (qvDataCell.getExceptionAggregationMode() == dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.COUNT || qvDataCell.getExceptionAggregationMode() == dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.COUNT_DISTINCT)))
			{
				valueType = getValueTypeFromValue(obj);
			}
			else if (qvDataCell != null)
			{
				valueType = qvDataCell.getBaseValueType();
			}
			currencyUnitString = unitString;
			currencyUnitContainer = unitContainer;
			if (unitCode != 0 && qvDataCell != null)
			{
				INACurrencyUnitInfo currencyUnitInfo = qvDataCell.getCurrencyUnitInformation();
				currencyUnit = currencyUnitContainer.getRsCurrencyUnit(currencyUnitString, unitCode, currencyUnitInfo);
			}
			// valid becomes 0 only when the value type is neither numeric, boolean, percent nor
			// date-based; getValueException then reports ERROR for codes 0, 9 and 10.
			int valid = 1;
			if (valueException == 0 || valueException == 2 || valueException == 9 || valueException == 10)
			{
				if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE || valueType == dramevel.ip.bi.@base.application.@base.ValueType.INTEGER || valueType == dramevel.ip.bi.@base.application.@base.ValueType.LONG || valueType == dramevel.ip.bi.@base.application.@base.ValueType.BOOLEAN || valueType == dramevel.ip.bi.@base.application.@base.ValueType.PERCENT)
				{
					// For these types obj must be a java.lang.Number, booleans included, or the
					// cast throws. Percent is scaled, so 0.25 becomes 25.
					value = ((java.lang.Number)obj).doubleValue();
					if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.PERCENT)
					{
						value = value * 100;
					}
				}
				else if (valueType.isDateTime() || valueType.isDateBased())
				{
					string valueText = obj.ToString();
					java.util.Date date = null;
					// Date-time text is tried without fractions first. If that fails and the text
					// is at least 23 characters long, the length of the millisecond pattern, it is
					// cut to 23 characters and parsed with milliseconds, dropping any further
					// digits.
					if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME)
					{
						date = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.getDateForString(valueText, "yyyy-MM-dd HH:mm:ss");
						if (date == null && valueText.Length >= "yyyy-MM-dd HH:mm:ss.SSS".Length)
						{
							valueText = valueText.Substring(0, "yyyy-MM-dd HH:mm:ss.SSS".Length);
							date = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.getDateForString(valueText, "yyyy-MM-dd HH:mm:ss.SSS");
						}
					}
					else if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
					{
						date = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.getDateForString(valueText, "yyyy-MM-dd");
					}
					else if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.TIME || valueType == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
					{
						// Time and timespan use the same fallback with the 12-character
						// millisecond pattern. Other date-based types match no branch here, so
						// date stays null.
						date = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.getDateForString(valueText, "HH:mm:ss");
						if (date == null && valueText.Length >= "HH:mm:ss.SSS".Length)
						{
							valueText = valueText.Substring(0, "HH:mm:ss.SSS".Length);
							date = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.getDateForString(valueText, "HH:mm:ss.SSS");
						}
					}
					// Unparsable text leaves value at 0 but does not mark the cell invalid.
					if (date != null)
					{
						value = date.getTime();
					}
				}
				else
				{
					valid = 0;
				}
			}
			this.valueException = getValueException(valueException, valid != 0);
		}

		// Checks boxed Double, Integer and Long first, then strings by whole-string regex. A date
		// with a time and three or more fraction digits is DATE_TIME, a plain date is
		// CALENDAR_DAY, and a time with or without a fraction is TIMESPAN. Anything else,
		// including other number classes and date-times without a fraction, falls back to DOUBLE.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			34, 107, 134, 107, 134, 107, 134, 127, 1, 134,
			127, 1, 134, 127, 22, 166
		})]
		private dramevel.ip.bi.@base.application.@base.ValueType getValueTypeFromValue(object input)
		{
			if (input is java.lang.Double)
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE;
			}
			if (input is java.lang.Integer)
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.INTEGER;
			}
			if (input is java.lang.Long)
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.LONG;
			}
			if (input is string && java.lang.String.instancehelper_matches(input.ToString(), "\\d\\d\\d\\d-\\d\\d-\\d\\d \\d\\d:\\d\\d:\\d\\d.\\d\\d\\d+"))
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME;
			}
			if (input is string && java.lang.String.instancehelper_matches(input.ToString(), "\\d\\d\\d\\d-\\d\\d-\\d\\d"))
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY;
			}
			if (input is string && (java.lang.String.instancehelper_matches(input.ToString(), "\\d\\d:\\d\\d:\\d\\d") || java.lang.String.instancehelper_matches(input.ToString(), "\\d\\d:\\d\\d:\\d\\d.\\d\\d\\d+")))
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN;
			}
			return dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE;
		}

		// Codes 0, 9 and 10 give NORMAL or ERROR depending on whether the value could be
		// converted. Code 2 is always ZERO, even though its value was converted. Codes outside 0
		// to 10 throw IllegalStateException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 115, 67, byte.MaxValue, 24, 69, 118, 133, 102, 133,
			102, 133, 102, 133, 102, 133, 102, 133, 102, 133, 102, 133,
			102, 133, 102, 133, 171
		})]
		private dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException(int valueException, bool valid)
		{
			switch (valueException)
			{
			case 0:
			case 9:
			case 10:
				return valid ? dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL : dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ERROR;
			case 1:
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL;
			case 2:
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO;
			case 3:
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.UNDEFINED;
			case 4:
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.OVERFLOW;
			case 5:
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NO_PRESENTATION;
			case 6:
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.DIFF0;
			case 7:
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ERROR;
			case 8:
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NO_AUTHORITY;
			default:
				throw new java.lang.IllegalStateException();
			}
		}

		public dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			return valueType;
		}

		public dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException()
		{
			return valueException;
		}

		public double getValue()
		{
			return value;
		}

		// Truncates toward zero, so 2.9 gives 2 and -2.9 gives -2; getLong does the same.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(164)]
		public long getInt()
		{
			return java.lang.Double.valueOf(value).longValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(169)]
		public long getLong()
		{
			return java.lang.Double.valueOf(value).longValue();
		}

		// Reads value as milliseconds since the epoch, as stored when a date or time was parsed;
		// any fraction is truncated.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(174)]
		public java.util.Date getDate()
		{
			return new java.util.Date(IKVM.Runtime.ByteCodeHelper.d2l(value));
		}

		// Same millisecond count as getDate, returned as a long.
		public long getTimeSpan()
		{
			return IKVM.Runtime.ByteCodeHelper.d2l(value);
		}

		// These cells never carry a string value.
		public string getString()
		{
			return null;
		}

		// True only for exactly 1.0; any other number, 2 included, gives false.
		public bool getBoolean()
		{
			return value == 1;
		}

		public string getCurrencyUnitString()
		{
			return currencyUnitString;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 88, 107, 134
		})]
		public dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit getCurrencyUnit()
		{
			if (currencyUnit == null)
			{
				return INACurrencyUnitContainer.emptyCurrencyUnit;
			}
			return currencyUnit;
		}

		public bool hasDataCellDetails()
		{
			return true;
		}

		// Uses the query view cell's default decimal places when there is one. Without it, DOUBLE
		// gets 2 and every other type gets 0.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 101, 107, 142, 112, 130
		})]
		public int getNumericalPrecision()
		{
			if (qvDataCell != null)
			{
				return qvDataCell.getDefaultDecimalPlaces();
			}
			if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE)
			{
				return 2;
			}
			return 0;
		}

		// Unlike getNumericalPrecision, this ignores the query view cell and asks only the value
		// type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(226)]
		public int getDefaultDecimalPlaces()
		{
			return getValueType().getDefaultDecimalPlaces();
		}

		// Falls back to 0 when there is no query view cell to supply a scaling factor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 117, 107, 142
		})]
		public int getDefaultScalingFactor()
		{
			if (qvDataCell != null)
			{
				return qvDataCell.getDefaultScalingFactor();
			}
			return 0;
		}
	}
}
