/*
 * Defines seven Java-style enum constants. Their ordinals come from the order of the static
 * constructor calls, PLANNING 0 through UNKNOWN 6, not from the order of the property declarations
 * above. The static constructor builds each constant and then the allValues array in that same
 * ordinal order, and values() copies that array on every call. valueOf resolves an exact,
 * case-sensitive constant name through Java's Enum.valueOf.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.poly.boc.sac.api{

[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/boc/sac/api/SacFeature;>;")]
public sealed class SacFeature : java.lang.Enum
{
public static SacFeature REMOTE{[HideFromJava] get{return remote;}}
internal static SacFeature remote;
public static SacFeature USER_DEFINED_MEASURES{[HideFromJava] get{return userDefinedMeasures;}}
internal static SacFeature userDefinedMeasures;
public static SacFeature PLANNING{[HideFromJava] get{return planning;}}
internal static SacFeature planning;
public static SacFeature CURRENCY_CONVERSION{[HideFromJava] get{return currencyConversion;}}
internal static SacFeature currencyConversion;
public static SacFeature BCP_INTEGRATION{[HideFromJava] get{return bcpIntegration;}}
internal static SacFeature bcpIntegration;
public static SacFeature SAMPLE{[HideFromJava] get{return sample;}}
internal static SacFeature sample;
public static SacFeature UNKNOWN{[HideFromJava] get{return unknown;}}
internal static SacFeature unknown;
/// <summary>
/// Must list the constants in ordinal order. A new constant therefore needs both a constructor call
/// with the next ordinal and an entry at the matching index here.
/// </summary>
[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
private static SacFeature[] allValues;

	[LineNumberTable(new byte[] {
		159, 146, 112, 112, 112, 112, 112, 112, 
		240, 57
	})]
	static SacFeature() {
		// REMOTE is declared first above but gets ordinal 3 here, so comparisons and ordinal()
		// follow this sequence, not the declaration order.
		planning = new SacFeature("PLANNING", 0);
		currencyConversion = new SacFeature("CURRENCY_CONVERSION", 1);
		bcpIntegration = new SacFeature("BCP_INTEGRATION", 2);
		remote = new SacFeature("REMOTE", 3);
		sample = new SacFeature("SAMPLE", 4);
		userDefinedMeasures = new SacFeature("USER_DEFINED_MEASURES", 5);
		unknown = new SacFeature("UNKNOWN", 6);
		allValues = new SacFeature[]{
			PLANNING,
			CURRENCY_CONVERSION,
			BCP_INTEGRATION,
			REMOTE,
			SAMPLE,
			USER_DEFINED_MEASURES,
			UNKNOWN
		};
	}

	[LineNumberTable((ushort) 3)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	private SacFeature(string name, int ordinal)
		: base(name, ordinal)
	{
		GC.KeepAlive(this);
	}

	[LineNumberTable((ushort) 1)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static SacFeature[] values()
	{
		SacFeature[] result = new SacFeature[allValues.Length];
		// Copying keeps the shared array intact if a caller writes into the result.
		java.lang.System2.arraycopy(allValues, 0, result, 0, allValues.Length);
		return result;
	}

	[LineNumberTable((ushort) 1)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static SacFeature valueOf(string s)
	{
		// An unknown or wrongly cased name, such as "planning", throws IllegalArgumentException;
		// it does not map to UNKNOWN.
		return (SacFeature)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(SacFeature).TypeHandle), s);
	}
}
}
