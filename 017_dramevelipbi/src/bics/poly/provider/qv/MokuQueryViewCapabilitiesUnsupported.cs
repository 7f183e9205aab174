/*
 * Single-constant enum holding a fixed set of two query-view consumer capabilities, kept in a
 * field named as the unsupported ones. The static initializer builds INSTANCE, whose constructor
 * fills a read-only set with LIST_CALCULATION and MEMBER_CACHING. contains answers membership
 * against that set, and values and valueOf give the usual enum lookups over the single constant.
 */
namespace dramevel.ip.bi.bics.poly.provider.qv
{
	using System.Runtime.CompilerServices;

	using CapabilityBase = dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase;
	using ProviderQvConsumerCapabilities = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.ProviderQvConsumerCapabilities;
	using IKVM.Attributes;
	using java.lang;
	using java.util;

	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryViewCapabilitiesUnsupported;>;"), Modifiers(Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
internal sealed class MokuQueryViewCapabilitiesUnsupported : Enum
{
	[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
	public static MokuQueryViewCapabilitiesUnsupported INSTANCE;
	[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Private | Modifiers.Synthetic)]
	private static MokuQueryViewCapabilitiesUnsupported[] allValues;


	[Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;"), Modifiers(Modifiers.Private | Modifiers.Final)]
	private Set unsupportedConsumerCapabilities;

	/// <summary>
	/// *
	///*   CONSTRUCTORS </summary>
	/// 

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {159, 158, 106, 103, 108, 108, 108})]
private MokuQueryViewCapabilitiesUnsupported(string name, int ordinal) : base(name, ordinal)
	{
		// The initial capacity of 2 matches the two entries added right after.
		HashSet capabilities = new HashSet(2);
		capabilities.add(ProviderQvConsumerCapabilities.LIST_CALCULATION);
		capabilities.add(ProviderQvConsumerCapabilities.MEMBER_CACHING);
		// Only the read-only wrapper is kept, and the inner set never leaves the constructor, so
		// contains always sees exactly these two capabilities.
		unsupportedConsumerCapabilities = Collections.unmodifiableSet(capabilities);
		System.GC.KeepAlive(this);
	}
	[LineNumberTable(new byte[] {159, 154, 16})]
	static MokuQueryViewCapabilitiesUnsupported()
	{
		// INSTANCE has ordinal 0 and is the only constant, so values() always returns a
		// one-element array.
		INSTANCE = new MokuQueryViewCapabilitiesUnsupported("INSTANCE", 0);
		allValues = new MokuQueryViewCapabilitiesUnsupported[]{INSTANCE};
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)24)]
	public bool contains(CapabilityBase capability)
	{
		// For example, LIST_CALCULATION or MEMBER_CACHING returns true, and any other capability
		// returns false.
		return unsupportedConsumerCapabilities.contains(capability);
	}
[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)1)]
	public static MokuQueryViewCapabilitiesUnsupported[] values()
	{
		// A copy is returned so callers cannot replace INSTANCE inside the shared array.
		MokuQueryViewCapabilitiesUnsupported[] source = allValues;
		int length = source.Length;
		MokuQueryViewCapabilitiesUnsupported[] copy = new MokuQueryViewCapabilitiesUnsupported[length];
		System2.arraycopy((object) source, 0, (object) copy, 0, length);
		return copy;
	}
[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)1)]
	public static MokuQueryViewCapabilitiesUnsupported valueOf(string name)
	{
		// Only the exact name "INSTANCE" resolves; any other name is rejected by the base Enum
		// lookup.
		return (MokuQueryViewCapabilitiesUnsupported) valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuQueryViewCapabilitiesUnsupported).TypeHandle), name);
	}
}
}
