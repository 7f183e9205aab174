/*
 * Defines a closed set of two grouping element kinds: GROUPING_ATTRIBUTE with ordinal 0 and COLUMN
 * with ordinal 1. Each kind is a single shared instance built on java.lang.Enum. The static
 * constructor creates both instances and the allValues array once. The properties and values()
 * only read that shared state, and valueOf finds a constant by name through the base Enum lookup.
 * A nested plain enum lists the same names in the same order.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderGroupingElement
	{
		[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
		[SourceFile("IProviderGroupingElement.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/transienthierarchies/IProviderGroupingElement$GroupingElementType;>;")]
		public sealed class GroupingElementType : java.lang.Enum
		{
			/// <summary>
			/// Assigned only in the static constructor and never reassigned; the public properties
			/// return these same instances, so kinds can be compared by reference.
			/// </summary>
			internal static GroupingElementType groupingAttribute;

			internal static GroupingElementType column;

			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static GroupingElementType[] allValues;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static void initializeType()
			{
			}

			[LineNumberTable(15)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private GroupingElementType(string name, int ordinal)
				: base(name, ordinal)
			{
				GC.KeepAlive(this);
			}

			public static GroupingElementType GROUPING_ATTRIBUTE
			{
				[HideFromJava]
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				get
				{
					return groupingAttribute;
				}
			}

			public static GroupingElementType COLUMN
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return column;
				}
			}

			[LineNumberTable(new byte[]
			{
				159,
				158,
				107,
				101,
				107,
				229,
				60
			})]
			static GroupingElementType()
			{
				// Both instances must exist before allValues is built, because the array is filled
				// through the properties that read these fields; building the array first would
				// store two nulls.
				groupingAttribute = new GroupingElementType("GROUPING_ATTRIBUTE", 0);
				column = new GroupingElementType("COLUMN", 1);
				allValues = new GroupingElementType[]
				{
					GROUPING_ATTRIBUTE,
					COLUMN
				};
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(1)]
			public static GroupingElementType[] values()
			{
				// Returns a new array on each call, so a caller that writes into the result cannot
				// change allValues or what later callers get; here that copies two references.
				GroupingElementType[] source = allValues;
				int length = source.Length;
				GroupingElementType[] copy = new GroupingElementType[length];
				System2.arraycopy(source, 0, copy, 0, length);
				return copy;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(1)]
			public static GroupingElementType valueOf(string s)
			{
				// Matching uses the exact constant name, so "COLUMN" gives column but "column"
				// matches nothing, and java.lang.Enum.valueOf throws IllegalArgumentException for
				// an unknown name.
				return (GroupingElementType)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(GroupingElementType).TypeHandle), s);
			}

			[Serializable]
			[HideFromJava]
			public enum __Enum
			{
				GROUPING_ATTRIBUTE,
				COLUMN
			}
		}
	}
}
