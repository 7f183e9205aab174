/*
 * Named sorting capabilities, each stored by its constructor in one static map keyed by its
 * constant string, so get(name) can turn a name back into the instance. The static constructor
 * creates the four base constants, and subclasses that call this constructor register into the
 * same map.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.dataaccess.provider.@base;

namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{
	public class ProviderSortingCapability : CapabilityBase
	{
		[IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/ProviderSortingCapability;>;")]
private static java.util.Map instances;

[MethodImpl(MethodImplOptions.NoInlining)]
[SpecialName]
public static void ensureClassInitialized()
{
}

public static ProviderSortingCapability SELECTION
{
	[IKVM.Attributes.HideFromJava]
	get
	{
		return ProviderSortingCapability.selection;
	}
}

internal static ProviderSortingCapability selection;

public static ProviderSortingCapability NATIVE_SELECTION_SPACE
{
	[IKVM.Attributes.HideFromJava]
	get
	{
		return ProviderSortingCapability.nativeSelectionSpace;
	}
}

internal static ProviderSortingCapability nativeSelectionSpace;

public static ProviderSortingCapability SELECTION_SPACE
{
	[IKVM.Attributes.HideFromJava]
	get
	{
		return ProviderSortingCapability.selectionSpace;
	}
}

internal static ProviderSortingCapability selectionSpace;

public static ProviderSortingCapability ATTRIBUTES
{
	[IKVM.Attributes.HideFromJava]
	get
	{
		return ProviderSortingCapability.attributes;
	}
}

internal static ProviderSortingCapability attributes;

[LineNumberTable(new byte[]
	{
		159, 184, 105, 106, 159, 
		3, 109
	})]
[MethodImpl(MethodImplOptions.NoInlining)]
protected internal ProviderSortingCapability(string constant) : base(constant)
{
	ProviderSortingCapability _this = this;
	// The map starts null; the first instance constructed creates it and every later instance
	// reuses it.
	if (ProviderSortingCapability.instances == null)
	{
		Object created = new java.util.TreeMap();
		java.util.Map map = created as java.util.Map;
		if (!(created is java.util.Map) && created != null)
		{
			throw new java.lang.IncompatibleClassChangeError("java.util.Map");
		}
		ProviderSortingCapability.instances = map;
	}
	// TreeMap.put replaces an earlier entry, so a second instance built with the same name would
	// be the one get returns from then on.
	ProviderSortingCapability.instances.put(constant, _this);
}

[LineNumberTable(new byte[]
	{
		159, 156, 175, 239, 73, 
		239, 70, 143
	})]
static ProviderSortingCapability()
{
	// The four constants are registered in this order, but the TreeMap keeps its keys sorted by
	// name whatever the order.
	ProviderSortingCapability.attributes = new ProviderSortingCapability("ATTRIBUTES");
	ProviderSortingCapability.selection = new ProviderSortingCapability("SELECTION");
	ProviderSortingCapability.nativeSelectionSpace = new ProviderSortingCapability("NATIVE_SELECTION_SPACE");
	ProviderSortingCapability.selectionSpace = new ProviderSortingCapability("SELECTION_SPACE");
}

[LineNumberTable(56), MethodImpl(MethodImplOptions.NoInlining)]
public static ProviderSortingCapability get(string name)
{
	// Returns null for a name never registered; the cast holds because this class's constructor is
	// the only place that puts values into the map.
	return (ProviderSortingCapability)ProviderSortingCapability.instances.get(name);
}
	}
}
