/*
 * Holds a fixed description of what conditions support. It is modelled as a Java-style enum with
 * exactly one constant, INSTANCE. The constructor builds two read-only sets once: the supported
 * condition contexts (CHARACTERISTICS, EACH_INDEPENDENT) and the supported compare operators (TOP,
 * BOTTOM). Every other capability is answered by a method that returns a constant. values and
 * valueOf follow the usual enum contract over that single constant.
 */
using java;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using dramevel.ip.bi.bics.poly.api.types;
using ikvm.runtime;
using System;

namespace dramevel.ip.bi.bics.poly.impl.boc.capabilities;


[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/boc/capabilities/BoclyCapabilitiesStaticCondition;>;Lcom/sap/ip/bi/bics/poly/api/capabilities/connectionType/IPolyCapabilitiesStaticCondition;")]
[Implements(new[] { "dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticCondition" })]
public sealed class BoclyCapabilitiesStaticCondition : global::java.lang.Enum, IPolyCapabilitiesStaticCondition
{
	[Serializable]
	[HideFromJava]
	public enum __Enum
	{
		/// <summary>
		/// Mirrors the ordinal 0 passed to the constructor for INSTANCE.
		/// </summary>
		INSTANCE = 0
	}

	// Assigned once in the static constructor; the INSTANCE property returns it.
	internal static global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticCondition instance;

	[Modifiers(Modifiers.Synthetic | Modifiers.Private | Modifiers.Static | Modifiers.Final)]
	private static global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticCondition[] allValues;

	[Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/PolyConditionContext;>;")]
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private Set supportedContexts;

	[Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/IPolyFilterOperator;>;")]
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private Set supportedOperators;

	
	public static global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticCondition INSTANCE
	{
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		[HideFromJava]
		get
		{
			return instance;
		}
	}

	[LineNumberTable(new byte[]
	{
		159, 162, 106, 103, 108, 108, 140, 103, 108, 108,
		108
	})]
	private BoclyCapabilitiesStaticCondition(string name, int ordinal)
		: base(name, ordinal)
	{
		// The initial capacity is only a hint; the set grows to hold both entries.
		HashSet hashSet = new HashSet(1);
		hashSet.add(PolyConditionContext.CHARACTERISTICS);
		hashSet.add(PolyConditionContext.EACH_INDEPENDENT);
		// Callers get a read-only view, so calling add or remove on it throws
		// UnsupportedOperationException.
		supportedContexts = Collections.unmodifiableSet(hashSet);
		HashSet hashSet2 = new HashSet(2);
		hashSet2.add(PolyFilterCompareOperator.TOP);
		hashSet2.add(PolyFilterCompareOperator.BOTTOM);
		supportedOperators = Collections.unmodifiableSet(hashSet2);
		// This call only keeps the instance reachable up to this point and changes no state.
		GC.KeepAlive(this);
	}

	[LineNumberTable(new byte[] { 159, 156, 16 })]
	static BoclyCapabilitiesStaticCondition()
	{
		// The name and ordinal must match the __Enum entry, because valueOf looks constants up by
		// this name.
		instance = new global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticCondition("INSTANCE", 0);
		allValues = new global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticCondition[1] { INSTANCE };
	}

	[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/IPolyFilterOperator;>;")]
	
	public Set getSupportedOperators()
	{
		return supportedOperators;
	}

	[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/PolyConditionContext;>;")]
	
	public Set getSupportedContexts()
	{
		return supportedContexts;
	}

	// These capability answers are constants: a true or false result does not depend on any state
	// or argument.
	public bool canSourceOfDimensionBeDifferentToSourceOfMeasure()
	{
		return false;
	}

	public bool areBlendedDimensionsValidIrrespectiveOfMeasure()
	{
		return true;
	}

	public bool supportsMultipleConditions()
	{
		return false;
	}

	public bool supportsMultipleContextDimensions()
	{
		return true;
	}

	public bool supportsConditionsOnRuntimeMeasures()
	{
		return true;
	}

	public bool supportsConflictingDataCellSortDirectionWhenRankingApplied()
	{
		return false;
	}

	public bool supportsStringPatterns()
	{
		return false;
	}

	public bool supportsHiddenMeasures()
	{
		return false;
	}

	public bool supportsMultipleRanks()
	{
		return true;
	}

	[LineNumberTable(1)]
	public static global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticCondition[] values()
	{
		// A copy is returned, so a caller that changes the array cannot alter what later calls
		// return.
		return (global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticCondition[])allValues.Clone();
	}

	[LineNumberTable(1)]
	public static global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticCondition valueOf(string s)
	{
		// Only "INSTANCE" resolves. Any other name throws IllegalArgumentException, and null
		// throws NullPointerException, as java.lang.Enum.valueOf does.
		object value = global::java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticCondition).TypeHandle), s);
		return (global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticCondition)value;
	}
}
