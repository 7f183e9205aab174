/*
 * Describes a transient hierarchy built from a named source hierarchy and a list of conditions
 * joined by one logical operator. Implementations create conditions, add or remove them, and
 * expose both the list and the operator that combines it. The nested LogicalOperator follows the
 * Java enum pattern with two values, AND at ordinal 0 and OR at ordinal 1. Each value is a single
 * shared instance created in the static constructor, and values and valueOf provide lookups.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyDefinition"
	})]
	public interface IConditionalTransientHierarchyDefinition : ITransientHierarchyDefinition, ITransientHierarchySelectionElement
	{
		void setSourceHierarchyName(string s);

		string getSourceHierarchyName();

		// Whether a created condition is also added to the list is left to the implementation; the
		// interface pairs this method with addCondition and removeCondition.
		ITransientHierarchyCondition createCondition();

		void addCondition(ITransientHierarchyCondition ithc);

		void removeCondition(ITransientHierarchyCondition ithc);

		// The C# return type is an untyped List, and the signature attribute records that its
		// elements are ITransientHierarchyCondition objects.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/ITransientHierarchyCondition;>;")]
		List getConditions();

		void setLogicalOperator(IConditionalTransientHierarchyDefinition.LogicalOperator icthdlo);

		IConditionalTransientHierarchyDefinition.LogicalOperator getLogicalOperator();

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synchronized | Modifiers.Enum), SourceFile("IConditionalTransientHierarchyDefinition.java"), InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IConditionalTransientHierarchyDefinition$LogicalOperator;>;")]
		public sealed class LogicalOperator : java.lang.Enum
		{
			[LineNumberTable(new byte[]
			{
				159,
				156,
				112,
				16
			})]
			static LogicalOperator()
			{
				// AND and OR must be assigned before the array below, which reads them through the
				// AND and OR properties; building the array first would fill it with nulls.
				IConditionalTransientHierarchyDefinition.LogicalOperator.s_and = new IConditionalTransientHierarchyDefinition.LogicalOperator("AND", 0);
				// The ordinals 0 and 1 match the positions in s_values, so values()[x.ordinal()]
				// returns x.
				IConditionalTransientHierarchyDefinition.LogicalOperator.s_or = new IConditionalTransientHierarchyDefinition.LogicalOperator("OR", 1);
				IConditionalTransientHierarchyDefinition.LogicalOperator.s_values = new IConditionalTransientHierarchyDefinition.LogicalOperator[]
				{
					IConditionalTransientHierarchyDefinition.LogicalOperator.AND,
					IConditionalTransientHierarchyDefinition.LogicalOperator.OR
				};
			}

			internal static IConditionalTransientHierarchyDefinition.LogicalOperator s_and;

			internal static IConditionalTransientHierarchyDefinition.LogicalOperator s_or;

			[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
			public static void foh()
			{
			}

			public static IConditionalTransientHierarchyDefinition.LogicalOperator AND
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return IConditionalTransientHierarchyDefinition.LogicalOperator.s_and;
				}
			}

			public static IConditionalTransientHierarchyDefinition.LogicalOperator OR
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return IConditionalTransientHierarchyDefinition.LogicalOperator.s_or;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(13)]
			private LogicalOperator(string name, int ordinal)
				: base(name, ordinal)
			{
			}

			[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
			public static IConditionalTransientHierarchyDefinition.LogicalOperator[] values()
			{
				// Returns a copy, so a caller who changes the returned array cannot change the
				// shared s_values order.
				IConditionalTransientHierarchyDefinition.LogicalOperator[] source = IConditionalTransientHierarchyDefinition.LogicalOperator.s_values;
				IConditionalTransientHierarchyDefinition.LogicalOperator[] copy = new IConditionalTransientHierarchyDefinition.LogicalOperator[source.Length];
				System2.arraycopy(source, 0, copy, 0, source.Length);
				return copy;
			}

			[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
			public static IConditionalTransientHierarchyDefinition.LogicalOperator valueOf(string s)
			{
				// Looks the name up through java.lang.Enum.valueOf for this class. The name must
				// be exactly "AND" or "OR", and any other string throws IllegalArgumentException.
				return (IConditionalTransientHierarchyDefinition.LogicalOperator)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(IConditionalTransientHierarchyDefinition.LogicalOperator).TypeHandle), s);
			}

			[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static | Modifiers.Synthetic)]
			private static IConditionalTransientHierarchyDefinition.LogicalOperator[] s_values;

			/// <summary>
			/// __Enum is a .NET enum with the same names in the same order, so AND is 0 and OR is 1
			/// there as well.
			/// </summary>
			[Serializable]
			[HideFromJava]
			public enum __Enum
			{
				AND,
				OR
			}
		}
	}
}
