/*
 * Describes, as a one-constant Java-style enum, which query conditions this provider supports. It
 * allows simple conditions only, with no complex, multiple or multiple data-cell conditions, and
 * no ignoring of null values. It requires the consumer to do the sorting. The supported drill
 * contexts and number operators are built once in the private constructor and exposed as
 * unmodifiable sets, so callers of getSupportedContexts and getSupportedOperators can read them
 * but not change them. The static constructor creates the single INSTANCE and the array that
 * values copies from.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.capabilities
{
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCapabilitiesConditions" })]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/capabilities/INAQvCapabilitiesConditions;>;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/condition/IProviderQvCapabilitiesConditions;")]
	public sealed class INAQvCapabilitiesConditions : java.lang.Enum, IProviderQvCapabilitiesConditions
	{
		[LineNumberTable(new byte[] { 159, 162, 106, 103, 108, 108, 140, 103, 108, 108, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
		private INAQvCapabilitiesConditions(string s, int i) : base(s, i)
		{
			// Capacity 2 matches the two contexts added, and the unmodifiable wrapper keeps the
			// field read-only for callers.
			HashSet hashSet = new HashSet(2);
			hashSet.add(Condition.DrillContext.CHARACTERISTICS);
			hashSet.add(Condition.DrillContext.EACH_INDEPENDENT);
			this.supportedContexts = Collections.unmodifiableSet(hashSet);
			HashSet hashSet2 = new HashSet(2);
			// Only the count-based top and bottom operators are offered, so value- or
			// percent-style operators are not reported as supported.
			hashSet2.add(Condition.ConditionOperator.TOP_COUNT);
			hashSet2.add(Condition.ConditionOperator.BOTTOM_COUNT);
			this.supportedOperators = Collections.unmodifiableSet(hashSet2);
			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[] { 159, 156, 16 })]
		static INAQvCapabilitiesConditions()
		{
			instance = new INAQvCapabilitiesConditions("INSTANCE", 0);
			enumValues = new INAQvCapabilitiesConditions[]
			{
				INSTANCE
			};
		}

		public bool supportsSimpleConditions()
		{
			return true;
		}

		public bool supportsComplexConditions()
		{
			return false;
		}

		public bool allowsMultipleConditions()
		{
			return false;
		}

		public bool allowsMultipleDataCellConditions()
		{
			return false;
		}

		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Condition$DrillContext;>;")]
		public Set getSupportedContexts()
		{
			return this.supportedContexts;
		}

		// Returning true tells callers that results are not sorted for them and must be ordered on
		// the consumer side.
		public bool isConsumerSortingRequired()
		{
			return true;
		}

		[Signature("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/base/constants/NumberOperator;>;")]
		public Set getSupportedOperators()
		{
			return this.supportedOperators;
		}

		public bool supportsIgnoreNullValues()
		{
			return false;
		}

		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static INAQvCapabilitiesConditions[] values()
		{
			// Returns a fresh copy each time, so a caller changing the array cannot alter the
			// shared enumValues.
			INAQvCapabilitiesConditions[] array = new INAQvCapabilitiesConditions[enumValues.Length];
			Array.Copy(enumValues, 0, array, 0, enumValues.Length);
			return array;
		}

		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static INAQvCapabilitiesConditions valueOf(string s)
		{
			// Looks the name up among this enum's constants; only "INSTANCE" matches, and any
			// other name makes java.lang.Enum.valueOf throw.
			return (INAQvCapabilitiesConditions)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(INAQvCapabilitiesConditions).TypeHandle), s);
		}

		internal static INAQvCapabilitiesConditions instance;

		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private static INAQvCapabilitiesConditions[] enumValues;

		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Condition$DrillContext;>;")]
		private readonly Set supportedContexts;

		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/base/constants/NumberOperator;>;")]
		private readonly Set supportedOperators;

		// Exposes the single constant, which the static constructor assigns before any access.
		public static INAQvCapabilitiesConditions INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return INAQvCapabilitiesConditions.instance;
			}
		}
	}
}
