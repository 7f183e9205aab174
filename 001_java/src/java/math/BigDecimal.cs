/*
 * Holds a number as a System.Decimal, or as a double when it is out of decimal range or parses
 * only as a double; doubleisused chooses which field is valid. The conversions, multiply, setScale
 * and ToString branch on that flag. Decimal values round by the requested mode in roundToScale,
 * while double values are rounded without a mode.
 */
namespace java.math
{

	using NameSigAttribute = IKVM.Attributes.NameSigAttribute;

    public class BigDecimal : java.lang.Object
	{
		public BigDecimal(double doubleValue)
		{
			// Values beyond decimal's range, roughly ±7.9e28, stay as doubles.
			if (doubleValue > 79228162514264337593543950335.0 || doubleValue < -79228162514264337593543950335.0)
			{
				ldoubleValue = doubleValue;
				doubleisused = true;
				return;
			}
			decimalValue = new decimal(doubleValue);
			doubleisused = false;
		}

		private BigDecimal(decimal decimalValue)
		{
			this.decimalValue = decimalValue;
			doubleisused = false;
		}

		public BigDecimal(int intValue)
		{
			if (intValue > System.Decimal.MaxValue)
			{
				ldoubleValue = intValue;
				doubleisused = true;
				return;
			}
			decimalValue = new decimal(intValue);
			doubleisused = false;
		}

		public double doubleValue()
		{
			if (!doubleisused)
			{
				return decimal.ToDouble(decimalValue);
			}
			else
			{
				return ldoubleValue;
			}
		}

		public int intValue()
		{
			if (!doubleisused)
			{
				return System.Decimal.ToInt32(decimalValue);
			}
			else
			{
				return (int)ldoubleValue;
			}
		}

		public static int ROUND_UP = 0;
		public static int ROUND_DOWN = 1;
		public static int ROUND_CEILING = 2;
		public static int ROUND_FLOOR = 3;
		public static int ROUND_HALF_UP = 4;
		public static int ROUND_HALF_DOWN = 5;
		public static int ROUND_HALF_EVEN = 6;
		public static int ROUND_UNNECESSARY = 7;

		public BigDecimal setScale(int newScale, int roundingMode)
		{
			// Math.Round on a double accepts at most 15 digits and decimal.Round at most 28, so
			// newScale is clamped to those limits. The decimal value is rounded with the requested
			// rounding mode, so 2.345m at scale 2 gives 2.35 with ROUND_HALF_UP.
			if (doubleisused)
			{
				//at the moment only a local mode is used
				if (newScale > 15)
				{
					newScale = 15;
				}
				return new BigDecimal(System.Math.Round(ldoubleValue, newScale));
			}
			else
			{
				if (newScale > 28)
				{
					newScale = 28;
				}
				return new BigDecimal(roundToScale(decimalValue, newScale, roundingMode));
			}
		}

		/// <summary>
		/// Reads a decimal number such as "2.5" or "-1e3"; any other text throws
		/// NumberFormatException.
		/// </summary>
		public BigDecimal(string val)
		{
			// Decimal parsing comes first so values such as "0.1" stay exact; a value decimal
			// cannot hold, such as "1e40", is kept as a double.
			if (val != null && decimal.TryParse(val, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out decimalValue))
			{
				doubleisused = false;
				return;
			}
			if (val != null && double.TryParse(val, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out ldoubleValue))
			{
				doubleisused = true;
				return;
			}
			throw new java.lang.NumberFormatException(val);
		}

		public BigDecimal multiply(BigDecimal multiplicand)
		{
			// Decimal overflow drops to double arithmetic, e.g. 1e20 times 1e20 gives a double
			// 1e40.
			if (!doubleisused && !multiplicand.doubleisused)
			{
				try
				{
					return new BigDecimal(decimalValue * multiplicand.decimalValue);
				}
				catch (System.OverflowException)
				{
				}
			}
			return new BigDecimal(doubleValue() * multiplicand.doubleValue());
		}

		public override string ToString()
		{
			// "R" prints a double in a form that parses back to the same value.
			return doubleisused ? ldoubleValue.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : decimalValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		private static decimal roundToScale(decimal value, int scale, int mode)
		{
			// The mode rules below are applied to the nearest value and its neighbour.
			decimal nearest = decimal.Round(value, scale, System.MidpointRounding.ToEven);
			decimal diff = value - nearest;
			if (diff == 0m)
			{
				return nearest;
			}
			// This is one unit in the last kept digit, 10 to the power of -scale, e.g. 0.01 for
			// scale 2.
			decimal unit = new decimal(1, 0, 0, false, (byte)scale);
			decimal other = diff > 0m ? nearest + unit : nearest - unit;
			// For 2.345 at scale 2: nearest 2.34, diff 0.005, other 2.35, so towardZero is 2.34,
			// away is 2.35, and half is true.
			decimal towardZero = System.Math.Abs(nearest) < System.Math.Abs(other) ? nearest : other;
			decimal away = towardZero == nearest ? other : nearest;
			bool half = System.Math.Abs(diff) * 2m == unit;
			if (mode == ROUND_UP) return away;
			if (mode == ROUND_DOWN) return towardZero;
			// For -2.341 at scale 2 the ceiling is towardZero, -2.34, while ROUND_FLOOR gives
			// away, -2.35.
			if (mode == ROUND_CEILING) return value > 0m ? away : towardZero;
			if (mode == ROUND_FLOOR) return value < 0m ? away : towardZero;
			if (half && mode == ROUND_HALF_UP) return away;
			if (half && mode == ROUND_HALF_DOWN) return towardZero;
			// ROUND_HALF_EVEN, ROUND_UNNECESSARY, unknown modes and non-half cases of the half
			// modes all return the nearest value, with ties to even.
			return nearest;
		}

		public static BigDecimal valueOf(double val)
		{
			return new BigDecimal(val);
		}

		private decimal decimalValue;
		private double ldoubleValue;
		private bool doubleisused;
	}
}
