/*
 * Abstract enum of seven value types, each pairing a BICS ValueType with a PolyValueType; the two
 * static of methods map either one back to its constant. newValidatedDataCell turns a raw cell
 * value into a data cell in a fixed order: null gives a null cell; otherwise the value is
 * converted, an infinite double gives an overflow cell, and numbers are adjusted for negative
 * scaling. After that, percent formatting gives a percent cell, and every other value goes to the
 * subclass newDataCell hook. Each constant also owns its own yyyyMMdd date format set to UTC.
 */
using java.text;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell.exception;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.type
{
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Abstract | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/type/MokuValueType;>;")]
	public abstract class MokuValueType : java.lang.Enum
	{
		/// <summary>
		/// Constant instances, created in the static initializer in ordinal order and exposed
		/// through the properties below.
		/// </summary>
		internal static MokuValueType doubleType;

		internal static MokuValueType booleanType;

		internal static MokuValueType longType;

		internal static MokuValueType dateType;

		internal static MokuValueType dateAndTimeType;

		internal static MokuValueType timeType;

		internal static MokuValueType stringType;

		/// <summary>
		/// All seven constants in ordinal order; values() copies it, and both of methods scan that
		/// copy.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static MokuValueType[] allValues;

		/// <summary>
		/// One SimpleDateFormat per constant, created in the constructor with pattern yyyyMMdd and
		/// the UTC time zone.
		/// </summary>
		internal DateFormat dateFormat;

		/// <summary>
		/// Fixed at construction; of(ValueType) matches on it with Equals.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ValueType bicsValueType;

		/// <summary>
		/// Fixed at construction; of(PolyValueType) matches on it with Equals.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolyValueType polyValueType;

		/// <summary>
		/// Subclass hook, reached only after newValidatedDataCell has handled the null, overflow,
		/// scaling and percent cases.
		/// </summary>
		protected internal abstract IMokuRsDataCell newDataCell(object o, IMokuMeasure imm, bool b);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ensureClassInitialized()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 142, 102, 130, 102, 113, 114, 3,
			232, 69
		})]
		public static MokuValueType of(ValueType bicsValueType)
		{
			// Null maps to null, but a non-null type that no constant carries throws
			// IllegalArgumentException. For example, ValueType.CALENDAR_DAY yields DATE.
			if ((object)bicsValueType == null)
			{
				return null;
			}
			MokuValueType[] allTypes = values();
			for (int i = 0; i < allTypes.Length; i++)
			{
				MokuValueType mokuValueType = allTypes[i];
				if (mokuValueType.bicsValueType.Equals(bicsValueType))
				{
					return mokuValueType;
				}
			}
			throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Invalid Value Type Name!"));
		}

		public virtual PolyValueType getPolyValueType()
		{
			return polyValueType;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 129, 102, 130, 102, 113, 114, 3,
			232, 69
		})]
		public static MokuValueType of(PolyValueType polyValueType)
		{
			// Same rules as the ValueType lookup; for example, PolyValueType.TIME yields the TIME
			// constant.
			if ((object)polyValueType == null)
			{
				return null;
			}
			MokuValueType[] allTypes = values();
			for (int i = 0; i < allTypes.Length; i++)
			{
				MokuValueType mokuValueType = allTypes[i];
				if (mokuValueType.polyValueType.Equals(polyValueType))
				{
					return mokuValueType;
				}
			}
			throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Invalid Value Type Name!"));
		}

		public virtual ValueType getBicsValueType()
		{
			return bicsValueType;
		}

		public static MokuValueType DOUBLE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return doubleType;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(239)]
		public virtual object convertIfNecessary(object value)
		{
			// The base version accepts no value: it always throws, with a message naming the
			// value's class and the poly value type. newValidatedDataCell calls it for every
			// non-null value, so a constant whose class does not override it fails there.
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException(new java.lang.StringBuilder().append(java.lang.Object.instancehelper_getClass(value)).append(" is not an expected type for valueType ").append(getPolyValueType()).ToString()));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 89, 131, 102, 143, 105, 123, 143,
			107, 147, 120, 154
		})]
		public virtual IMokuRsDataCell newValidatedDataCell(object dataCellValue, IMokuMeasure measure, bool supportsPlanning, IPolyUnitDefinition unitDefinition)
		{
			// Checked before conversion, so a null never reaches convertIfNecessary.
			if (dataCellValue == null)
			{
				return new MokuRsDataCellNull(getBicsValueType(), measure);
			}
			dataCellValue = convertIfNecessary(dataCellValue);
			// Both positive and negative infinity give an overflow cell; NaN is not infinite and
			// continues on.
			if (dataCellValue is java.lang.Double && ((java.lang.Double)dataCellValue).isInfinite())
			{
				return new MokuRsDataCellOverflow(getBicsValueType(), measure);
			}
			if (dataCellValue is java.lang.Number)
			{
				// Scaling happens before the percent check, so a percent cell receives the
				// adjusted number.
				dataCellValue = measure.getDataCell().adjustForNegativeScaling((java.lang.Number)dataCellValue);
			}
			// isPercentFormatting is evaluated first, so its IllegalStateException precondition
			// applies even to non-numeric values.
			if (isPercentFormatting(measure, unitDefinition) && dataCellValue is java.lang.Number)
			{
				// The value is stored as a Double whatever Number type it had; a Long 5 becomes
				// 5.0.
				return MokuRsDataCellPercent.newInstance(java.lang.Double.valueOf(((java.lang.Number)dataCellValue).doubleValue()), measure, supportsPlanning);
			}
			return newDataCell(dataCellValue, measure, supportsPlanning);
		}

		public static MokuValueType BOOLEAN
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return booleanType;
			}
		}

		public static MokuValueType LONG
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return longType;
			}
		}

		public static MokuValueType DATE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return dateType;
			}
		}

		public static MokuValueType DATE_AND_TIME
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return dateAndTimeType;
			}
		}

		public static MokuValueType TIME
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return timeType;
			}
		}

		public static MokuValueType STRING
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return stringType;
			}
		}

		protected internal DateFormat bwDateFormat
		{
			[HideFromJava]
			get
			{
				return dateFormat;
			}
			internal set
			{
				dateFormat = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 155, 127, 2, 171, 118, 123, 130,
			117, 162
		})]
		private static bool isPercentFormatting(IMokuMeasure measure, IPolyUnitDefinition unitDefinition)
		{
			// Requires a measure whose data cell has a currency unit; anything missing throws
			// IllegalStateException.
			if (measure == null || measure.getDataCell() == null || (object)measure.getDataCell().getCurrencyUnit() == null)
			{
				throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException());
			}
			// A FREE_FORM unit definition skips the measure-based checks and then fails the
			// PERCENT test, so a percent currency unit with a FREE_FORM definition gives false,
			// while the same unit with no definition gives true.
			if (unitDefinition == null || (object)unitDefinition.getType() != (object)PolyUnitType.FREE_FORM)
			{
				// A formula measure can declare percent formatting itself, even when its currency
				// unit is not a percent unit.
				if ((object)measure is IProviderQvFormulaCustomUnitCurrencyPercentSupport && ((IProviderQvFormulaCustomUnitCurrencyPercentSupport)(object)measure).isPercentFormatting())
				{
					return true;
				}
				if (measure.getDataCell().getCurrencyUnit().isPercent())
				{
					return true;
				}
			}
			// A PERCENT unit definition gives true whatever the measure says.
			if (unitDefinition != null && (object)unitDefinition.getType() == (object)PolyUnitType.PERCENT)
			{
				return true;
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static MokuValueType[] values()
		{
			MokuValueType[] source = allValues;
			int length = source.Length;
			MokuValueType[] copy = new MokuValueType[length];
			java.lang.System2.arraycopy(source, 0, copy, 0, length);
			return copy;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 91, 10, 176, 103, 104, 117
		})]
		private MokuValueType(string name, int ordinal, ValueType bicsValueType, PolyValueType polyValueType)
			: base(name, ordinal)
		{
			// Each constant gets its own formatter; the time zone is set on the same object
			// through bwDateFormat below.
			dateFormat = new SimpleDateFormat("yyyyMMdd");
			this.bicsValueType = bicsValueType;
			this.polyValueType = polyValueType;
			bwDateFormat.setTimeZone(java.util.TimeZone.getTimeZone("UTC"));
			System.GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[]
		{
			159, 173, 255, 0, 84, 255, 0, 107,
			255, 0, 83, 255, 0, 92, 255, 0,
			83, 255, 0, 83, 255, 0, 159, 107
		})]
		static MokuValueType()
		{
			// Ordinals 0 to 6 match the allValues and __Enum order, and the of lookups scan in
			// this order. DATE pairs with CALENDAR_DAY and TIME with TIMESPAN, and each constant
			// uses its own subclass to supply newDataCell.
			booleanType = new MokuValueTypeBoolean("BOOLEAN", 0, ValueType.BOOLEAN, PolyValueType.BOOLEAN);
			longType = new MokuValueTypeLong("LONG", 1, ValueType.LONG, PolyValueType.LONG);
			doubleType = new MokuValueTypeDouble("DOUBLE", 2, ValueType.DOUBLE, PolyValueType.DOUBLE);
			dateType = new MokuValueTypeDate("DATE", 3, ValueType.CALENDAR_DAY, PolyValueType.DATE);
			dateAndTimeType = new MokuDateTimeValueType("DATE_AND_TIME", 4, ValueType.DATE_TIME, PolyValueType.DATE_AND_TIME);
			timeType = new MokuTimeValueType("TIME", 5, ValueType.TIMESPAN, PolyValueType.TIME);
			stringType = new MokuStringValueType("STRING", 6, ValueType.STRING, PolyValueType.STRING);
			allValues = new MokuValueType[]
			{
				booleanType,
				longType,
				doubleType,
				dateType,
				dateAndTimeType,
				timeType,
				stringType
			};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static MokuValueType valueOf(string s)
		{
			// Resolves by constant name, such as "DOUBLE"; unknown names throw
			// IllegalArgumentException.
			return (MokuValueType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuValueType).TypeHandle), s);
		}

		/// <summary>
		/// Forwards to the private constructor; the last argument is ignored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		[LineNumberTable(205)]
		internal MokuValueType(string name, int ordinal, ValueType bicsValueType, PolyValueType polyValueType, MokuValueType unused)
			: this(name, ordinal, bicsValueType, polyValueType)
		{
			System.GC.KeepAlive(this);
		}

		[System.Serializable]
		[HideFromJava]
		public enum __Enum
		{
			BOOLEAN,
			LONG,
			DOUBLE,
			DATE,
			DATE_AND_TIME,
			TIME,
			STRING
		}
	}
}
