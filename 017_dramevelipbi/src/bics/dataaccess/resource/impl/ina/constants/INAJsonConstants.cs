/*
 * Groups constants for the JSON format. Here that is a Java-style enum of dimension types. Each
 * DimensionType has an ordinal for its position, a separate numeric id, and a flag saying whether
 * it counts as a bics dimension. getById maps an id back to its constant by scanning the values in
 * ordinal order. The static constructor creates all thirteen constants first and then the
 * allValues array that values copies from.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;
using cli = System.Reflection.Emit;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants
{
	abstract 
	public class INAJsonConstants : java.lang.Object
	{
		[LineNumberTable(9)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public INAJsonConstants()
			: base()
		{
		}
		
		/// <summary>
		/// Ids differ from ordinals. Ordinals run 0 to 12 in declaration order. Ids start at -1 for
		/// Virtual and skip 6, so Unit has ordinal 6 and id 5, while Date has ordinal 7 and id 7.
		/// </summary>
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/constants/INAJsonConstants$DimensionType;>;")]
		[SourceFile("INAJsonConstants.java")]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public sealed class DimensionType : java.lang.Enum
		{
			/// <summary>
			/// Backing fields for the public properties below. All of them are assigned in the
			/// static constructor.
			/// </summary>
			internal static DimensionType virtualValue;
			
			internal static DimensionType undefinedValue;
			
			internal static DimensionType timeValue;
			
			internal static DimensionType measureValue;
			
			internal static DimensionType dimensionValue;
			
			internal static DimensionType currencyValue;
			
			internal static DimensionType unitValue;
			
			internal static DimensionType dateValue;
			
			internal static DimensionType hierarchyVersionValue;
			
			internal static DimensionType hierarchyNameValue;
			
			internal static DimensionType gisGeometricValue;
			
			internal static DimensionType epmVersionValue;
			
			internal static DimensionType accountValue;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static void __clinit()
			{
			}
			
			[LineNumberTable(new byte[]{15, 116, 108, 2, 232, 69})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static DimensionType getById(int id)
			{
				DimensionType[] array;
				// Linear scan in ordinal order. The thirteen ids are all distinct, so at most one
				// constant matches and the first match is returned.
				for (int i = 0; i < (array = DimensionType.values()).Length; i++)
				{
					DimensionType dType = array[i];
					if (dType.getId() == id)
					{
						return dType;
					}
				}
				// Reached when no constant has the id. For example, getById(6), getById(-2) and
				// getById(13) all return null, because the ids are -1 to 5 and 7 to 12.
				return null;
			}
			
			/// <summary>
			/// True only for Virtual, Time and Dimension. It is false for the other ten constants.
			/// </summary>
			public bool isBicsDimension()
			{
				return bicsDimension;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]{159, 130, 163, 106, 103, 103})]
			private DimensionType(string name, int ordinal, int id, bool bicsDimension)
				: base(name, ordinal)
			{
				int isBicsDimension = @bicsDimension ? 1 : 0;
				DimensionType _ = this;
				this.id = id;
				this.bicsDimension = (byte)((isBicsDimension != 0) ? 1 : 0) != 0;
				GC.KeepAlive(this);
			}

			public static DimensionType Virtual
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return virtualValue;
				}
			}

			public static DimensionType Undefined
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return undefinedValue;
				}
			}

			public static DimensionType Time
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return timeValue;
				}
			}

			public static DimensionType Measure
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return measureValue;
				}
			}

			public static DimensionType Dimension
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return dimensionValue;
				}
			}

			public static DimensionType Currency
			{
				[HideFromJava]
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				get
				{
					return currencyValue;
				}
			}

			public static DimensionType Unit
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return unitValue;
				}
			}

			public static DimensionType Date
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return dateValue;
				}
			}

			public static DimensionType HierarchyVersion
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return hierarchyVersionValue;
				}
			}

			public static DimensionType HierarchyName
			{
				[HideFromJava]
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				get
				{
					return hierarchyNameValue;
				}
			}

			public static DimensionType GisGeometric
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return gisGeometricValue;
				}
			}

			public static DimensionType EpmVersion
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return epmVersionValue;
				}
			}

			public static DimensionType Account
			{
				[HideFromJava]
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				get
				{
					return accountValue;
				}
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable((ushort)1)]
			public static DimensionType[] values()
			{
				// Copies allValues into a new array of thirteen on each call. A caller that
				// changes the returned array therefore cannot change the enum's own list.
				DimensionType[] array = allValues;
				int length;
				DimensionType[] array2;
				array2 = new DimensionType[length = array.Length];
				DimensionType[] result = array2;
				global::System.Array.Copy(array, 0, array2, 0, length);
				return result;
			}
			
			internal int getId()
			{
				return id;
			}
			
			[LineNumberTable(new byte[]{159, 160, 242, 80, 114, 114, 114, 114, 114, 114, 114, 114, 116, 116, 116, 244, 36})]
			static DimensionType()
			{
				// Arguments are name, ordinal, id and the bics flag. The name must equal the
				// constant's name, because valueOf looks constants up by it.
				virtualValue = new DimensionType("Virtual", 0, -1, true);
				undefinedValue = new DimensionType("Undefined", 1, 0, false);
				timeValue = new DimensionType("Time", 2, 1, true);
				measureValue = new DimensionType("Measure", 3, 2, false);
				dimensionValue = new DimensionType("Dimension", 4, 3, true);
				currencyValue = new DimensionType("Currency", 5, 4, false);
				unitValue = new DimensionType("Unit", 6, 5, false);
				// Date takes id 7 rather than 6, so the ids from here on equal the ordinals.
				dateValue = new DimensionType("Date", 7, 7, false);
				hierarchyVersionValue = new DimensionType("HierarchyVersion", 8, 8, false);
				hierarchyNameValue = new DimensionType("HierarchyName", 9, 9, false);
				gisGeometricValue = new DimensionType("GisGeometric", 10, 10, false);
				epmVersionValue = new DimensionType("EpmVersion", 11, 11, false);
				accountValue = new DimensionType("Account", 12, 12, false);
				// Built last, from the property getters, which return the fields just assigned.
				// The array therefore lists all constants in ordinal order.
				allValues = new DimensionType[]{DimensionType.Virtual, DimensionType.Undefined, DimensionType.Time, DimensionType.Measure, DimensionType.Dimension, DimensionType.Currency, DimensionType.Unit, DimensionType.Date, DimensionType.HierarchyVersion, DimensionType.HierarchyName, DimensionType.GisGeometric, DimensionType.EpmVersion, DimensionType.Account};
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable((ushort)1)]
			public static DimensionType valueOf(string name)
			{
				// Looks up by exact constant name, such as "Time". java.lang.Enum.valueOf throws
				// IllegalArgumentException when no constant has that name.
				return (DimensionType)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(DimensionType).TypeHandle), name);
			}
			
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static DimensionType[] allValues;
			
			/// <summary>
			/// Separate from the ordinal and used by getById. For example, Unit's ordinal is 6 but
			/// its id is 5.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private int id;
			
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private bool bicsDimension;
			
			/// <summary>
			/// A plain .NET mirror numbered by ordinal, not by id. For example, __Enum.Unit is 6
			/// while Unit's id is 5, so these numbers cannot be passed to getById.
			/// </summary>
			[Serializable]
			[HideFromJava]
			public enum __Enum : int
			{
				Virtual = 0,
				Undefined = 1,
				Time = 2,
				Measure = 3,
				Dimension = 4,
				Currency = 5,
				Unit = 6,
				Date = 7,
				HierarchyVersion = 8,
				HierarchyName = 9,
				GisGeometric = 10,
				EpmVersion = 11,
				Account = 12
			}
		}
	}
}
