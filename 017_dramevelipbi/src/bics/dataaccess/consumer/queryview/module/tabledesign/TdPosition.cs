/*
 * Defines a two-value Java-style enum, BEFORE (ordinal 0) and AFTER (ordinal 1), with both
 * constants built once in the static constructor. Lookup by name works two ways: getEnum matches
 * case-insensitively and returns null when nothing matches, while valueOf needs the exact name.
 * values() hands out a fresh copy of the shared constant array on each call.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign{

[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdPosition;>;")]
public sealed class TdPosition : java.lang.Enum
{
public static TdPosition BEFORE{[HideFromJava] get{return before;}}
internal static TdPosition before;
public static TdPosition AFTER{[HideFromJava] get{return after;}}
internal static TdPosition after;
/// <summary>
/// Holds the constants in ordinal order; values() copies it so callers cannot reorder or overwrite
/// the shared array.
/// </summary>
[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
private static TdPosition[] allValues;

	[LineNumberTable(new byte[] {
		159, 151, 112, 16
	})]
	static TdPosition() {
		before = new TdPosition("BEFORE", 0);
		after = new TdPosition("AFTER", 1);
		allValues = new TdPosition[]{
			BEFORE,
			AFTER
		};
	}

	[LineNumberTable(new byte[] {
		159, 160, 116, 102, 113, 226, 61, 232, 
		71
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static TdPosition getEnum(string value)
	{
		TdPosition[] positions = values();
		for (int i = 0; i < positions.Length; i++)
		{
			TdPosition position = positions[i];
			// A null value never matches, so getEnum(null) returns null instead of throwing.
			// Because ToString yields the constant name, "after" or "After" both return AFTER.
			if (value != null && java.lang.String.instancehelper_equalsIgnoreCase(value, position.ToString()))
			{
				return position;
			}
		}
		return null;
	}

	[LineNumberTable((ushort) 8)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	private TdPosition(string name, int ordinal)
		: base(name, ordinal)
	{
		GC.KeepAlive(this);
	}

	[LineNumberTable((ushort) 1)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static TdPosition[] values()
	{
		TdPosition[] result = new TdPosition[allValues.Length];
		java.lang.System2.arraycopy(allValues, 0, result, 0, allValues.Length);
		return result;
	}

	[LineNumberTable((ushort) 1)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static TdPosition valueOf(string s)
	{
		// Unlike getEnum, this is case-sensitive: "before" throws IllegalArgumentException, as
		// Java's Enum.valueOf does for an unknown name.
		return (TdPosition)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdPosition).TypeHandle), s);
	}
}
}
