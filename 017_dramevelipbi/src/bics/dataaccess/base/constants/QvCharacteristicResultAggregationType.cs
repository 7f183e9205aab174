/*
 * Java-style enum of six result aggregation types, each carrying a display name.
 * DEFAULT_AGGREGATION has the name "Result", and each other constant has a name equal to its
 * constant name. The static constructor builds the constants, then the ordered allValues array,
 * then the nameRef lookup. fromName looks up the display name, while valueOf looks up the constant
 * name.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvCharacteristicResultAggregationType;>;")]
	public sealed class QvCharacteristicResultAggregationType : Enum
	{
		/// <summary>
		/// Assigned once in the static constructor and exposed through the upper-case properties.
		/// </summary>
		internal static QvCharacteristicResultAggregationType defaultAggregation;
		internal static QvCharacteristicResultAggregationType sum;
		internal static QvCharacteristicResultAggregationType average;
		internal static QvCharacteristicResultAggregationType count;
		internal static QvCharacteristicResultAggregationType min;
		internal static QvCharacteristicResultAggregationType max;

		/// <summary>
		/// Ordinals 0 to 5 match the order that the static constructor uses.
		/// </summary>
		[System.Serializable]
		[HideFromJava]
		public enum __Enum
		{
			DEFAULT_AGGREGATION,
			SUM,
			AVERAGE,
			COUNT,
			MIN,
			MAX
		}

		/// <summary>
		/// Ordered by ordinal; values() returns copies of this array.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static | Modifiers.Synthetic)]
		private static QvCharacteristicResultAggregationType[] allValues;

		/// <summary>
		/// Maps display name to constant, so the key for DEFAULT_AGGREGATION is "Result".
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static), Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvCharacteristicResultAggregationType;>;")]
		private static Map nameRef;

		/// <summary>
		/// Display name, also returned as the localization key.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string name;

		public static QvCharacteristicResultAggregationType DEFAULT_AGGREGATION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return defaultAggregation;
			}
		}

		public string getName()
		{
			return name;
		}

		public static QvCharacteristicResultAggregationType SUM
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return sum;
			}
		}

		public static QvCharacteristicResultAggregationType AVERAGE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return average;
			}
		}

		public static QvCharacteristicResultAggregationType COUNT
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return count;
			}
		}

		public static QvCharacteristicResultAggregationType MIN
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return min;
			}
		}

		public static QvCharacteristicResultAggregationType MAX
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return max;
			}
		}

		/// <summary>
		/// Returns a new copy on each call, so a caller that changes the result does not change
		/// allValues.
		/// </summary>
		[LineNumberTable(1)]
		public static QvCharacteristicResultAggregationType[] values()
		{
			var qvCharacteristicResultAggregationTypeArray = allValues;
			int start = 0;
			int length;
			QvCharacteristicResultAggregationType[] qvCharacteristicResultAggregationTypeArray2 = new QvCharacteristicResultAggregationType[length = qvCharacteristicResultAggregationTypeArray.Length];
			QvCharacteristicResultAggregationType[] qvCharacteristicResultAggregationTypeArray3 = qvCharacteristicResultAggregationTypeArray2;
			System2.arraycopy(qvCharacteristicResultAggregationTypeArray, start, qvCharacteristicResultAggregationTypeArray2, 0, length);
			return qvCharacteristicResultAggregationTypeArray3;
		}

		[LineNumberTable(new byte[] { 159, 158, 106, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private QvCharacteristicResultAggregationType(string str, int num, string name)
			: base(str, num)
		{
			this.name = name;

			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Order matters: allValues must be filled before the loop, because values() reads it, and
		/// all constants must exist before allValues is built.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 149, 117, 117, 117, 117, 117, 255, 49, 83, 106, 116, 50, 168 })]
		static QvCharacteristicResultAggregationType()
		{
			// The only constant whose display name differs from its constant name.
			defaultAggregation = new QvCharacteristicResultAggregationType("DEFAULT_AGGREGATION", 0, "Result");
			sum = new QvCharacteristicResultAggregationType("SUM", 1, "SUM");
			average = new QvCharacteristicResultAggregationType("AVERAGE", 2, "AVERAGE");
			count = new QvCharacteristicResultAggregationType("COUNT", 3, "COUNT");
			min = new QvCharacteristicResultAggregationType("MIN", 4, "MIN");
			max = new QvCharacteristicResultAggregationType("MAX", 5, "MAX");
			allValues = new QvCharacteristicResultAggregationType[6]
				{
					DEFAULT_AGGREGATION,
					SUM,
					AVERAGE,
					COUNT,
					MIN,
					MAX
				};
			nameRef = new HashMap();
			QvCharacteristicResultAggregationType[] qvCharacteristicResultAggregationTypeArray;
			int length = (qvCharacteristicResultAggregationTypeArray = values()).Length;
			int index = 0;
			while (index < length)
			{
				QvCharacteristicResultAggregationType resultAggregationType = qvCharacteristicResultAggregationTypeArray[index];
				nameRef.put(resultAggregationType.getName(), resultAggregationType);
				++index;
			}
		}

		/// <summary>
		/// For example, DEFAULT_AGGREGATION gives "Result" and SUM gives "SUM".
		/// </summary>
		[LineNumberTable(25)]
		public string getLocalizationKey()
		{
			return getName();
		}

		/// <summary>
		/// fromName("Result") returns DEFAULT_AGGREGATION. fromName("DEFAULT_AGGREGATION") and any
		/// unknown name return null.
		/// </summary>
		[LineNumberTable(38)]
		public static QvCharacteristicResultAggregationType fromName(string name)
		{
			return (QvCharacteristicResultAggregationType)nameRef.get(name);
		}

		/// <summary>
		/// Matches the constant name, so valueOf("DEFAULT_AGGREGATION") works but valueOf("Result")
		/// throws IllegalArgumentException.
		/// </summary>
		[LineNumberTable(1)]
		public static QvCharacteristicResultAggregationType valueOf(string s)
		{
			return (QvCharacteristicResultAggregationType)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(QvCharacteristicResultAggregationType).TypeHandle), s);
		}
	}
}
