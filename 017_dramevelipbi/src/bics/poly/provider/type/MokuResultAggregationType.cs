/*
 * Defines a Java-style enum of six result aggregation kinds: default, sum, average, count, min and
 * max. Each constant pairs a QvCharacteristicResultAggregationType with a
 * PolyResultAggregationType, and the getters return those two counterparts. The static from method
 * goes the other way. It translates a PolyResultAggregationType into a constant of this enum
 * through a lookup table indexed by the poly value's ordinal, which is built on first use and then
 * reused. A poly value with no counterpart here, such as UNKNOWN, makes from throw. values and
 * valueOf provide the standard enum lookups over the six constants.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.lang;
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.provider.type
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/type/MokuResultAggregationType;>;")]
	public sealed class MokuResultAggregationType : java.lang.Enum
	{
		/// <summary>
		/// Backing fields for the public constant properties, filled once by the static
		/// constructor.
		/// </summary>
		internal static MokuResultAggregationType defaultAggregationValue;

		internal static MokuResultAggregationType sumValue;

		internal static MokuResultAggregationType averageValue;

		internal static MokuResultAggregationType countValue;

		internal static MokuResultAggregationType minValue;

		internal static MokuResultAggregationType maxValue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
			{
				159, 174, 159, 17, 166, 166, 166, 166, 166, 134
			})]
		public static MokuResultAggregationType from(dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType type)
		{
			// The table turns the poly ordinal into a case number. Example:
			// PolyResultAggregationType.MAX's slot holds 6, so case 6 returns MAX; SUM's slot
			// holds 2 and returns SUM.
			switch (MokuResultAggregationType.getPolyResultAggregationTypeSwitchTable()[type.ordinal()])
			{
				case 1:
					{
						return MokuResultAggregationType.DEFAULT_AGGREGATION;
					}
				case 6:
					{
						return MokuResultAggregationType.MAX;
					}
				case 5:
					{
						return MokuResultAggregationType.MIN;
					}
				case 3:
					{
						return MokuResultAggregationType.AVERAGE;
					}
				case 4:
					{
						return MokuResultAggregationType.COUNT;
					}
				case 2:
					{
						return MokuResultAggregationType.SUM;
					}
				// UNKNOWN's slot holds 7, which has no case, and any poly constant left out of the
				// table keeps the array default 0, so both end here and throw
				// IllegalArgumentException.
				default:
					{
						throw new java.lang.IllegalArgumentException("ResultAggregationType Unsupported!");
					}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
			{
				159, 160, 106, 103, 104
			})]
		private MokuResultAggregationType(string name, int ordinal, dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType bicsType, dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType polyType) : base(name, ordinal)
		{
			this.bicsType = bicsType;
			this.polyType = polyType;
		}

		/// <summary>
		/// The data access counterpart that was fixed when this constant was constructed.
		/// </summary>
		public dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType getBicsType()
		{
			return this.bicsType;
		}

		/// <summary>
		/// The poly counterpart, so from(c.getPolyType()) returns c for each of the six constants.
		/// </summary>
		public dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType getPolyType()
		{
			return this.polyType;
		}

		[Modifiers(Modifiers.Static | Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(6)]
		internal static int[] getPolyResultAggregationTypeSwitchTable()
		{
			int[] result;
			// The table is built lazily and stored, and later calls reuse it. Its size comes from
			// the number of poly values and each index is a poly ordinal, so case numbers do not
			// depend on the order in which the poly enum declares its constants.
			if ((result = MokuResultAggregationType.polyResultAggregationTypeSwitchTable) == null)
			{
				// Slots for poly values that are not assigned below stay 0, which from treats as
				// unsupported.
				result = new int[PolyResultAggregationType.values().Length];
				
					result[PolyResultAggregationType.AVERAGE.ordinal()] = 3;
				
					result[PolyResultAggregationType.COUNT.ordinal()] = 4;
				
					result[PolyResultAggregationType.DEFAULT_AGGREGATION.ordinal()] = 1;
				
					result[PolyResultAggregationType.MAX.ordinal()] = 6;
				
					result[PolyResultAggregationType.MIN.ordinal()] = 5;
				
					result[PolyResultAggregationType.SUM.ordinal()] = 2;
				
					result[PolyResultAggregationType.UNKNOWN.ordinal()] = 7;
				
				// Stored so the table is built only on the first call that finds the field empty.
				MokuResultAggregationType.polyResultAggregationTypeSwitchTable = result;
			}
			return result;
		}

		[LineNumberTable(new byte[]
			{
				159, 149, 122, 122, 122, 122, 122, 250, 58
			})]
		static MokuResultAggregationType()
		{
			// Names and ordinals 0 to 5 follow the same order as __Enum and enumValues; the
			// ordinal passed here is what ordinal() reports for this constant.
			MokuResultAggregationType.defaultAggregationValue = new MokuResultAggregationType("DEFAULT_AGGREGATION", 0, bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION, bics.poly.api.types.PolyResultAggregationType.DEFAULT_AGGREGATION);
			MokuResultAggregationType.sumValue = new MokuResultAggregationType("SUM", 1, bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.SUM, bics.poly.api.types.PolyResultAggregationType.SUM);
			MokuResultAggregationType.averageValue = new MokuResultAggregationType("AVERAGE", 2, bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.AVERAGE, bics.poly.api.types.PolyResultAggregationType.AVERAGE);
			MokuResultAggregationType.countValue = new MokuResultAggregationType("COUNT", 3, bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.COUNT, bics.poly.api.types.PolyResultAggregationType.COUNT);
			MokuResultAggregationType.minValue = new MokuResultAggregationType("MIN", 4, bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.MIN, bics.poly.api.types.PolyResultAggregationType.MIN);
			MokuResultAggregationType.maxValue = new MokuResultAggregationType("MAX", 5, bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.MAX, bics.poly.api.types.PolyResultAggregationType.MAX);
			// Built through the public properties, which read the fields assigned just above, so
			// this has to run after them or the array would hold nulls.
			MokuResultAggregationType.enumValues = new MokuResultAggregationType[]
				{
					MokuResultAggregationType.DEFAULT_AGGREGATION, 
					MokuResultAggregationType.SUM, 
					MokuResultAggregationType.AVERAGE, 
					MokuResultAggregationType.COUNT, 
					MokuResultAggregationType.MIN, 
					MokuResultAggregationType.MAX
				};
		}

		public static MokuResultAggregationType DEFAULT_AGGREGATION
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuResultAggregationType.defaultAggregationValue;
			}
		}

		public static MokuResultAggregationType SUM
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return MokuResultAggregationType.sumValue;
			}
		}

		public static MokuResultAggregationType AVERAGE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuResultAggregationType.averageValue;
			}
		}

		public static MokuResultAggregationType COUNT
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return MokuResultAggregationType.countValue;
			}
		}

		public static MokuResultAggregationType MIN
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return MokuResultAggregationType.minValue;
			}
		}

		public static MokuResultAggregationType MAX
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return MokuResultAggregationType.maxValue;
			}
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuResultAggregationType[] values()
		{
			// Returns a fresh copy on every call, so a caller that changes the returned array
			// cannot alter the shared enumValues.
			MokuResultAggregationType[] source = MokuResultAggregationType.enumValues;
			MokuResultAggregationType[] array;
			Array.Copy(source, 0, array = new MokuResultAggregationType[source.Length], 0, source.Length);
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static MokuResultAggregationType valueOf(string s)
		{
			// Looks the constant up by the exact name given in the static constructor, for example
			// "SUM". java.lang.Enum.valueOf throws IllegalArgumentException for any name that does
			// not match.
			return (MokuResultAggregationType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuResultAggregationType).TypeHandle), s);
		}

		/// <summary>
		/// Mirrors the six constant names in the same order as their ordinals.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			DEFAULT_AGGREGATION, 
			SUM, 
			AVERAGE, 
			COUNT, 
			MIN, 
			MAX, 
		}

		/// <summary>
		/// The canonical order of the constants, which values copies.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static MokuResultAggregationType[] enumValues;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType bicsType;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bics.poly.api.types.PolyResultAggregationType polyType;

		/// <summary>
		/// Filled on the first call to getPolyResultAggregationTypeSwitchTable.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int[] polyResultAggregationTypeSwitchTable;
	}
}
