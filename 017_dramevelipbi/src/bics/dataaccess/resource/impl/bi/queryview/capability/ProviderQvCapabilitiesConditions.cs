/*
 * Single-constant enum describing the condition features a query-view provider offers. Complex and
 * multiple conditions are supported, simple conditions are not, and no consumer-side sorting is
 * required. The one instance is created in the static constructor, which also builds fixed,
 * unmodifiable sets of supported drill contexts and operators. Only supportsIgnoreNullValues
 * depends on runtime state: it asks the capability service of the query view last passed to
 * addProviderContext, so that method must be called first.
 */
using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
using dramevel.ip.bi.bics.dataaccess.resource.bi.@base;
using IKVM.Attributes;
using java.lang;
using java.util;
using Array = System.Array;
using StringBuilder = System.Text.StringBuilder;
using Console = System.Console;
using Math = System.Math;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.capability
{
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	[SourceFile("ProviderQvCapabilitiesConditions.java")]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/capability/Provid" +
		"erQvCapabilitiesConditions;>;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/option" +
		"al/condition/IProviderQvCapabilitiesConditions;")]
	[ImplementsAttribute(new string[] {
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCapabi" +
		"litiesConditions"})]
	public sealed class ProviderQvCapabilitiesConditions : Enum, IProviderQvCapabilitiesConditions
	{
		public static ProviderQvCapabilitiesConditions INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return ProviderQvCapabilitiesConditions.instance;
			}
		}
		
		// There is one shared instance, so each call replaces the context for every user of
		// INSTANCE, and the most recent query view wins.
		internal void addProviderContext(IProviderQueryView providerQueryView)
		{
			this.providerQueryView = providerQueryView;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 173, 106, 103, 108, 108, 108, 108, 140, 102, 108, 108,
			108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108 })]
		private ProviderQvCapabilitiesConditions(string name, int ordinal) : base(name, ordinal)
		{
			// Four drill contexts are added. The set is wrapped as unmodifiable, so callers of
			// getSupportedContexts cannot change it.
			HashSet hashSet = new HashSet(4);
			hashSet.add(Condition.DrillContext.EACH_INDEPENDENT);
			hashSet.add(Condition.DrillContext.DETAILS_ON_ROWS);
			hashSet.add(Condition.DrillContext.DETAILS_ON_COLUMNS);
			hashSet.add(Condition.DrillContext.CHARACTERISTICS);
			this.supportedContexts = Collections.unmodifiableSet(hashSet);
			// Ten comparison operators from NumberOperator and six top and bottom count, sum and
			// percentage operators from Condition.ConditionOperator go into one set, which
			// getSupportedOperators exposes read-only.
			HashSet hashSet2 = new HashSet();
			hashSet2.add(NumberOperator.EQUAL);
			hashSet2.add(NumberOperator.NOT_EQUAL);
			hashSet2.add(NumberOperator.BETWEEN);
			hashSet2.add(NumberOperator.NOT_BETWEEN);
			hashSet2.add(NumberOperator.GREATER_THAN);
			hashSet2.add(NumberOperator.GREATER_EQUAL);
			hashSet2.add(NumberOperator.LESS_THAN);
			hashSet2.add(NumberOperator.LESS_EQUAL);
			hashSet2.add(NumberOperator.IS_NULL);
			hashSet2.add(NumberOperator.IS_INVALID);
			hashSet2.add(Condition.ConditionOperator.TOP_COUNT);
			hashSet2.add(Condition.ConditionOperator.BOTTOM_COUNT);
			hashSet2.add(Condition.ConditionOperator.TOP_SUM);
			hashSet2.add(Condition.ConditionOperator.BOTTOM_SUM);
			hashSet2.add(Condition.ConditionOperator.TOP_PERCENTAGE);
			hashSet2.add(Condition.ConditionOperator.BOTTOM_PERCENTAGE);
			this.supportedOperators = Collections.unmodifiableSet(hashSet2);
			System.GC.KeepAlive(this);
		}
		
		[LineNumberTable(new byte[]
		{
			159, 164, 107, 229, 61
		})]
		static ProviderQvCapabilitiesConditions()
		{
			// The name "INSTANCE" and ordinal 0 match the single constant, and allValues then
			// lists it for values().
			ProviderQvCapabilitiesConditions.instance = new ProviderQvCapabilitiesConditions("INSTANCE", 0);
			ProviderQvCapabilitiesConditions.allValues = new ProviderQvCapabilitiesConditions[]
			{
				ProviderQvCapabilitiesConditions.INSTANCE
			};
		}

		public bool supportsSimpleConditions()
		{
			// Simple conditions are not offered, while complex ones and multiple conditions,
			// including several on data cells, are.
			return false;
		}

		public bool supportsComplexConditions()
		{
			return true;
		}

		public bool allowsMultipleConditions()
		{
			return true;
		}

		public bool allowsMultipleDataCellConditions()
		{
			return true;
		}
		
		[Signature("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/base/constants/NumberOperator;>;")]
		public Set getSupportedOperators()
		{
			return this.supportedOperators;
		}
		
		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Condition$DrillConte" +
			"xt;>;")]
		public Set getSupportedContexts()
		{
			return this.supportedContexts;
		}

		public bool isConsumerSortingRequired()
		{
			return false;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 46, 113, 102, 157 })]
		public bool supportsIgnoreNullValues()
		{
			// providerQueryView is dereferenced without a check, so addProviderContext must have
			// run first. A null capability service gives false; otherwise the service decides on
			// CONDITION_IGNORE_NULL_VALUES, and it is fetched a second time for that check.
			ICapabilityService capabilityService = this.providerQueryView.getSystemDescription().getCapabilityService();
			return capabilityService != null && this.providerQueryView.getSystemDescription()
				.getCapabilityService().isSupported(BWProviderCapability.CONDITION_IGNORE_NULL_VALUES);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static ProviderQvCapabilitiesConditions[] values()
		{
			// A copy is returned so callers cannot replace the entry in the shared array.
			ProviderQvCapabilitiesConditions[] array = ProviderQvCapabilitiesConditions.allValues;
			return ((ProviderQvCapabilitiesConditions[])array.Clone());
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static ProviderQvCapabilitiesConditions valueOf(string s)
		{
			// Looks the constant up by its name; only "INSTANCE" matches.
			return (ProviderQvCapabilitiesConditions)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ProviderQvCapabilitiesConditions).TypeHandle), s);
		}

		[System.Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INSTANCE
		}
		
		internal static ProviderQvCapabilitiesConditions instance;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static ProviderQvCapabilitiesConditions[] allValues;

		[Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Condition$DrillConte" +
			"xt;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Set supportedContexts;
		
		[Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/base/constants/NumberOperator;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Set supportedOperators;
		
		// This field is not final and stays unset until addProviderContext is called; it is shared
		// by every user of the single instance.
		private IProviderQueryView providerQueryView;
	}
}
