/*
 * Holds three fixed instances, FIRST_AREA, LAST_AREA and BOTH_AREAS, created in the static
 * constructor with ordinals 0, 1 and 2, and converts them to and from TdLineAddressType. Both
 * conversions read an int table indexed by ordinal, built on first use and cached in a static
 * field. The table value selects the switch case, and a slot left unset stays 0 and falls to the
 * throwing default. For the three line-range types the conversions are inverse, so an area
 * converted to a line address type and back gives the same area. Names resolve through valueOf,
 * which is exact and throws, or getEnum, which ignores case and returns null.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
	/// <summary>
	/// This enum defines the seperated areas of a resultset. The areas are the column
	/// area and the row area.
	/// </summary>
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdSeperatedArea;>;")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class TdSeperatedArea : global::java.lang.Enum
	{
		
		/// <summary>
		/// Backing fields for LAST_AREA, BOTH_AREAS and FIRST_AREA; each is assigned once in the
		/// static constructor, which runs before any property can read it.
		/// </summary>
		internal static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea lastArea;
		
		internal static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea bothAreas;
		
		internal static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea firstArea;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea[] areaValues;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static int[] areaSwitchMap;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static int[] lineAddressTypeSwitchMap;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void clinit()
		{
		}
		
		public static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea LAST_AREA
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return TdSeperatedArea.lastArea;
			}
			
		}
		
		/// <param name="lineAddressType">
		/// The line address type to convert.
		/// </param>
		/// <summary>
		/// Converts the given line address type to the area. Throws an IllegalArgumentException
		/// if the type is no line range.
		/// </summary>
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 186, 159, 6, 166, 166, 134})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea fromLineAddressType(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType lineAddressType)
		{
			// Reads the argument's ordinal in the line address type table, where only the three
			// line-range types hold 26, 27 and 28. LINE_RANGE_AFTER_SEPERATOR reads 27 and yields
			// LAST_AREA, while STATIC_ROW reads 24 and throws. A null argument fails at ordinal()
			// before any lookup.
			switch (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.getLineAddressTypeSwitchMap()[lineAddressType.ordinal()])
			{
				
				case 26: 
					return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.FIRST_AREA;
				
				case 27: 
					return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.LAST_AREA;
				
				case 28: 
					return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.BOTH_AREAS;
				
				default: 
					// Reached by the 25 other listed types and by any type whose slot stayed 0.
					throw java.lang.Throwable.@__unmap(new global::java.lang.IllegalArgumentException());
				
			}
		}
		
		
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea[] values()
		{
			// Returns a fresh copy on each call, so a caller writing into the result leaves
			// areaValues and later calls unchanged.
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea[] source = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.areaValues;
			int length = source.Length;
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea[] copy = new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea[length];
			java.lang.System2.arraycopy((object)source, 0, (object)copy, 0, length);
			return copy;
		}
		
		public static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea BOTH_AREAS
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return TdSeperatedArea.bothAreas;
			}
			
		}
		
		public static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea FIRST_AREA
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return TdSeperatedArea.firstArea;
			}
			
		}
		
		/// <summary>
		/// Converts the enum to a typesafe.
		/// </summary>
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 168, 159, 5, 166, 166, 134})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType toLineAddressType()
		{
			// The area table maps FIRST_AREA to 1, LAST_AREA to 2 and BOTH_AREAS to 3. BOTH_AREAS
			// has ordinal 2, reads 3 and returns LINE_RANGE_ENTIRE_MATRIX.
			switch (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.getAreaSwitchMap()[this.ordinal()])
			{
				
				case 1: 
					return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.LINE_RANGE_BEFORE_SEPERATOR;
				
				case 2: 
					return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.LINE_RANGE_AFTER_SEPERATOR;
				
				case 3: 
					return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.LINE_RANGE_ENTIRE_MATRIX;
				
				default: 
					// Reached only if a slot was left 0 while the table was built, since each of
					// the three constants has a mapped case.
					throw java.lang.Throwable.@__unmap(new global::java.lang.IllegalStateException());
				
			}
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] {10, 116, 102, 113, 226, 61, 232, 71})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea getEnum(string value)
		{
			// Compares against each constant's ToString, which this class does not override, so
			// the Enum name is used and "first_area" finds FIRST_AREA. A null or unmatched value
			// returns null rather than throwing, unlike valueOf.
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea[] areas = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.values();
			int length = areas.Length;
			for (int index = 0; index < length; index++)
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea area = areas[index];
				if (value != null && global::java.lang.String.instancehelper_equalsIgnoreCase((string)value, (string)area.ToString()))
				{
					return area;
				}
			}

			return null;
		}
		
		
		/// <summary>
		/// Private, so the three instances made in the static constructor are the only ones; the
		/// ordinal passed in is the index used in both switch tables.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(3)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private TdSeperatedArea(string name, int ordinal) : base((string)name, (int)ordinal)
		{
			global::System.GC.KeepAlive((object)this);
		}
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(3)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int[] getAreaSwitchMap()
		{
			// Returns the cached table when present; otherwise it builds the table, stores it and
			// returns that array.
			int[] cached = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.areaSwitchMap;
			if (cached != null)
			{
				return cached;
			}
			// Sized by values(), so each area ordinal has a slot; a slot that is never set stays
			// 0.
			int[] map = new int[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.values().Length];
			// A NoSuchFieldError while reading a constant is swallowed and leaves that slot 0. The
			// conversion then ends in its default throw rather than failing while the table is
			// built.
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.BOTH_AREAS.ordinal()] = 3;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.FIRST_AREA.ordinal()] = 1;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.LAST_AREA.ordinal()] = 2;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			// Assigning and returning in one expression caches the table for later calls and
			// returns it.
			return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.areaSwitchMap = map;
		}
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(3)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int[] getLineAddressTypeSwitchMap()
		{
			// Same lazy pattern as getAreaSwitchMap, but keyed by TdLineAddressType ordinals and
			// read only by fromLineAddressType.
			int[] cached = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.lineAddressTypeSwitchMap;
			if (cached != null)
			{
				return cached;
			}
			// A TdLineAddressType constant not listed below keeps slot value 0 and so fails the
			// conversion.
			int[] map = new int[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.values().Length];
			try
			{
				// Each of the 28 listed types gets a distinct value from 1 to 28, but
				// fromLineAddressType has cases only for 26, 27 and 28; CHARACTERISTIC, for
				// example, reads 1 and throws.
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC.ordinal()] = 1;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_ATTRIBUTE_PRESENTATION.ordinal()] = 9;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_COMBINATION.ordinal()] = 7;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_EMPTY.ordinal()] = 3;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_EMPTY_ALTERNATIVE_AXIS.ordinal()] = 4;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_KEY_FIGURE_STRUCTURE.ordinal()] = 5;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_PRESENTATION.ordinal()] = 8;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_SCALING_FACTOR.ordinal()] = 6;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_VIRTUAL.ordinal()] = 2;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.GROUP_LINE.ordinal()] = 19;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.GROUP_LINE_VIRTUAL.ordinal()] = 20;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.HEADERLINE.ordinal()] = 21;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.HEADERLINE_ANCHOR.ordinal()] = 22;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.HEADERLINE_VIRTUAL.ordinal()] = 23;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				// 27 selects the LAST_AREA case; toLineAddressType maps LAST_AREA back to this
				// type.
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.LINE_RANGE_AFTER_SEPERATOR.ordinal()] = 27;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				// 26 selects FIRST_AREA, and toLineAddressType maps FIRST_AREA back to
				// LINE_RANGE_BEFORE_SEPERATOR.
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.LINE_RANGE_BEFORE_SEPERATOR.ordinal()] = 26;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				// 28 selects BOTH_AREAS, the inverse of BOTH_AREAS mapping to
				// LINE_RANGE_ENTIRE_MATRIX.
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.LINE_RANGE_ENTIRE_MATRIX.ordinal()] = 28;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				// STATIC_COLUMN's 25 and STATIC_ROW's 24 match no case, so static rows and columns
				// are rejected with IllegalArgumentException.
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.STATIC_COLUMN.ordinal()] = 25;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.STATIC_ROW.ordinal()] = 24;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				// The tuple entries hold 10 to 18; none of them is a case in fromLineAddressType.
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_COMBINATION.ordinal()] = 15;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_COMBINATION_BASE.ordinal()] = 17;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_COMBINATION_NATURAL.ordinal()] = 16;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_ELEMENT.ordinal()] = 10;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_ELEMENT_VIRTUAL.ordinal()] = 11;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_LINE.ordinal()] = 14;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_LINE_VIRTUAL.ordinal()] = 18;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_PLANNING.ordinal()] = 13;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			try
			{
				map[dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_RESULT.ordinal()] = 12;
			}
			catch (global::java.lang.NoSuchFieldError)
			{
			}
			// Caches and returns the finished table in one step, as in getAreaSwitchMap.
			return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.lineAddressTypeSwitchMap = map;
		}
		
		
		/// <summary>
		/// The three instances are created before areaValues is built from the properties; in the
		/// reverse order the array would hold nulls and break values(), getEnum and the area table
		/// size.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] {159, unchecked((byte)147), 203, 133, 171, 133, 171, 229, 48})]
		static TdSeperatedArea()
		{
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.firstArea = new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea("FIRST_AREA", 0);
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.lastArea = new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea("LAST_AREA", 1);
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.bothAreas = new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea("BOTH_AREAS", 2);
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.areaValues = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea[])new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea[]{dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.FIRST_AREA, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.LAST_AREA, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.BOTH_AREAS};
		}

		/// <summary>
		/// Exact, case-sensitive lookup by constant name through java.lang.Enum.valueOf, which
		/// throws IllegalArgumentException for an unknown name.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea valueOf(string s)
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea)(object)global::java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea).TypeHandle), (string)s);
		}
		/// <summary>
		/// Numeric mirror of the constants; its values equal the ordinals passed in the static
		/// constructor, so both must stay in step when an area is added.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum : int
		{
			FIRST_AREA = 0,
			LAST_AREA = 1,
			BOTH_AREAS = 2,
		}
	}
	
}
