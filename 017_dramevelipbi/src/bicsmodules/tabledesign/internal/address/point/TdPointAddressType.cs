/*
 * Enum-style type on java.lang.Enum listing seven kinds of table design point address. The static
 * constructor creates the constants in ordinal order and stores them in allValues. values returns
 * copies of that array and valueOf does an exact name lookup. getEnum does a case-insensitive
 * lookup that returns null instead of throwing. The ordinal order set in the static constructor
 * differs from the order in which the properties are declared.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/TdPointAddressType;" + ">;")]
	public sealed class TdPointAddressType : java.lang.Enum
	{
		internal static TdPointAddressType dataCellPointAddress;
		internal static TdPointAddressType dataCellPointAddressExpanding;
		internal static TdPointAddressType dynamicVirtualTupleElementPoint;
		internal static TdPointAddressType dynamicLineRangePoint;
		internal static TdPointAddressType pointAddress;
		internal static TdPointAddressType spanFiltered;
		internal static TdPointAddressType staticPointAddress;
		/// <summary>
		/// Constants in ordinal order, from SPAN_FILTERED at 0 to
		/// DYNAMIC_VIRTUAL_TUPLE_ELEMENT_POINT at 6.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static TdPointAddressType[] allValues;
		
		/// <summary>
		/// Returns null for a null or unmatched string instead of throwing. Two spellings with
		/// DYANMIC are checked first as aliases. Any other string is compared, ignoring case, with
		/// each constant's name in ordinal order.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 156, 166, 112, 134, 112, 134, 116,
			113, 2, 232, 70
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static TdPointAddressType getEnum(string value)
		{
			if (value != null)
			{
				// The match ignores case, so dyanmic_line_range_point also returns
				// DYNAMIC_lINE_RANGE_POINT.
				if (java.lang.String.instancehelper_equalsIgnoreCase(value, "DYANMIC_lINE_RANGE_POINT"))
				{
					return TdPointAddressType.DYNAMIC_lINE_RANGE_POINT;
				}
				if (java.lang.String.instancehelper_equalsIgnoreCase(value, "DYANMIC_VIRTUAL_TUPLE_ELEMENT_POINT"))
				{
					return TdPointAddressType.DYNAMIC_VIRTUAL_TUPLE_ELEMENT_POINT;
				}
				TdPointAddressType[] array = TdPointAddressType.values();
				int count = array.Length;
				int i = 0;
				while (i < count)
				{
					TdPointAddressType tdPointAddressType = array[i];
					// ToString gives the name passed to the constructor. So span_filtered matches
					// at index 0, and Dynamic_Line_Range_Point matches DYNAMIC_lINE_RANGE_POINT
					// because case is ignored.
					if (!java.lang.String.instancehelper_equalsIgnoreCase(value, tdPointAddressType.ToString()))
					{
						i++;
						continue;
					}
					return tdPointAddressType;
				}
			}
			// Reached for null input and for any string that matches nothing, such as POINT.
			return null;
		}
		
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static TdPointAddressType[] values()
		{
			// A copy of allValues, so the caller may change it without affecting later lookups.
			TdPointAddressType[] source = TdPointAddressType.allValues;
			return (TdPointAddressType[])source.Clone();
		}
		
		/// <summary>
		/// Each property returns its static field; the static constructor has run before the first
		/// access.
		/// </summary>
		public static TdPointAddressType DATA_CELL_POINT_ADDRESS
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return TdPointAddressType.dataCellPointAddress;
			}
		}
		
		public static TdPointAddressType DATA_CELL_POINT_ADDRESS_EXPANDING
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return TdPointAddressType.dataCellPointAddressExpanding;
			}
		}
		
		public static TdPointAddressType DYNAMIC_VIRTUAL_TUPLE_ELEMENT_POINT
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return TdPointAddressType.dynamicVirtualTupleElementPoint;
			}
		}
		
		/// <summary>
		/// The lower-case l is part of this constant's name, so valueOf needs it exactly, while
		/// getEnum ignores case.
		/// </summary>
		public static TdPointAddressType DYNAMIC_lINE_RANGE_POINT
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return TdPointAddressType.dynamicLineRangePoint;
			}
		}
		
		public static TdPointAddressType POINT_ADDRESS
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return TdPointAddressType.pointAddress;
			}
		}
		
		public static TdPointAddressType SPAN_FILTERED
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return TdPointAddressType.spanFiltered;
			}
		}
		
		public static TdPointAddressType STATIC_POINT_ADDRESS
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return TdPointAddressType.staticPointAddress;
			}
		}
		
		/// <summary>
		/// Private, so only the seven instances made in the static constructor exist;
		/// java.lang.Enum keeps the name and ordinal.
		/// </summary>
		[LineNumberTable(3), MethodImpl(MethodImplOptions.NoInlining)]
		private TdPointAddressType(string text, int num) : base(text, num)
		{
			GC.KeepAlive(this);
		}
		
		[LineNumberTable(new byte[]
		{
			159, 146, 112, 112, 112, 112, 112, 112,
			240, 57
		})]
		static TdPointAddressType()
		{
			// Ordinals 0 to 6 come from the order of these calls, not from the property order
			// above.
			TdPointAddressType.spanFiltered = new TdPointAddressType("SPAN_FILTERED", 0);
			TdPointAddressType.pointAddress = new TdPointAddressType("POINT_ADDRESS", 1);
			TdPointAddressType.staticPointAddress = new TdPointAddressType("STATIC_POINT_ADDRESS", 2);
			TdPointAddressType.dataCellPointAddress = new TdPointAddressType("DATA_CELL_POINT_ADDRESS", 3);
			TdPointAddressType.dataCellPointAddressExpanding = new TdPointAddressType("DATA_CELL_POINT_ADDRESS_EXPANDING", 4);
			TdPointAddressType.dynamicLineRangePoint = new TdPointAddressType("DYNAMIC_lINE_RANGE_POINT", 5);
			TdPointAddressType.dynamicVirtualTupleElementPoint = new TdPointAddressType("DYNAMIC_VIRTUAL_TUPLE_ELEMENT_POINT", 6);
			// Must follow the assignments, because the properties read the fields just set.
			TdPointAddressType.allValues = new TdPointAddressType[]
			{
				TdPointAddressType.SPAN_FILTERED,
				TdPointAddressType.POINT_ADDRESS,
				TdPointAddressType.STATIC_POINT_ADDRESS,
				TdPointAddressType.DATA_CELL_POINT_ADDRESS,
				TdPointAddressType.DATA_CELL_POINT_ADDRESS_EXPANDING,
				TdPointAddressType.DYNAMIC_lINE_RANGE_POINT,
				TdPointAddressType.DYNAMIC_VIRTUAL_TUPLE_ELEMENT_POINT
			};
		}
		
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static TdPointAddressType valueOf(string s)
		{
			// Exact, case-sensitive name match, so span_filtered throws IllegalArgumentException
			// here although getEnum accepts it.
			return (TdPointAddressType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdPointAddressType).TypeHandle), s);
		}

		/// <summary>
		/// Plain .NET enum repeating the constant names in ordinal order, from SPAN_FILTERED = 0 to
		/// DYNAMIC_VIRTUAL_TUPLE_ELEMENT_POINT = 6.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			SPAN_FILTERED,
			POINT_ADDRESS,
			STATIC_POINT_ADDRESS,
			DATA_CELL_POINT_ADDRESS,
			DATA_CELL_POINT_ADDRESS_EXPANDING,
			DYNAMIC_lINE_RANGE_POINT,
			DYNAMIC_VIRTUAL_TUPLE_ELEMENT_POINT,
		}
	}
}
