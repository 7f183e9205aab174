/*
 * Defines a three-value enumeration, MERGED, NOT_MERGED and UNKNOWN, built on java.lang.Enum so
 * that it behaves as a Java enum. The static constructor creates the three instances and the
 * values array once. The public properties hand out those shared instances, so states can be
 * compared by identity. Callers convert from a boolean with valueOf(bool), look up a constant name
 * with valueOf(string), and list all states with values().
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.variableprocessor
{
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/base/application/variableprocessor/MergeState;>;")]
	public sealed class MergeState : java.lang.Enum
	{
		/// <summary>
		/// Backing fields for the public properties. Each holds the single instance that the static
		/// constructor creates.
		/// </summary>
		internal static MergeState notMerged;

		internal static MergeState unknown;

		internal static MergeState merged;

		/// <summary>
		/// Holds every constant in ordinal order. values() copies from this array.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static MergeState[] enumValues;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(3)]
		private MergeState(string name, int ordinal)
			: base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Maps a boolean to a state: true gives MERGED and false gives NOT_MERGED, so this method
		/// never returns UNKNOWN.
		/// </summary>
		public static MergeState valueOf(bool booleanMergeState)
		{
			int merged = booleanMergeState ? 1 : 0;
			if (merged != 0)
			{
				return MERGED;
			}
			return NOT_MERGED;
		}

		public static MergeState NOT_MERGED
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return global::dramevel.ip.bi.@base.application.variableprocessor.MergeState.notMerged;
			}
		}

		public static MergeState UNKNOWN
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return global::dramevel.ip.bi.@base.application.variableprocessor.MergeState.unknown;
			}
		}

		public static MergeState MERGED
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return global::dramevel.ip.bi.@base.application.variableprocessor.MergeState.merged;
			}
		}

		/// <summary>
		/// Ordinals follow the order of creation: MERGED is 0, NOT_MERGED is 1 and UNKNOWN is 2.
		/// The array is filled after the three fields are set, because the properties it reads
		/// return those fields.
		/// </summary>
		[LineNumberTable(new byte[] {
			159, 146, 112, 112, 240, 61
		})]
		static MergeState()
		{
			global::dramevel.ip.bi.@base.application.variableprocessor.MergeState.merged = new global::dramevel.ip.bi.@base.application.variableprocessor.MergeState("MERGED", 0);
			global::dramevel.ip.bi.@base.application.variableprocessor.MergeState.notMerged = new global::dramevel.ip.bi.@base.application.variableprocessor.MergeState("NOT_MERGED", 1);
			global::dramevel.ip.bi.@base.application.variableprocessor.MergeState.unknown = new global::dramevel.ip.bi.@base.application.variableprocessor.MergeState("UNKNOWN", 2);
			global::dramevel.ip.bi.@base.application.variableprocessor.MergeState.enumValues = new global::dramevel.ip.bi.@base.application.variableprocessor.MergeState[3]
			{
				global::dramevel.ip.bi.@base.application.variableprocessor.MergeState.MERGED,
				global::dramevel.ip.bi.@base.application.variableprocessor.MergeState.NOT_MERGED,
				global::dramevel.ip.bi.@base.application.variableprocessor.MergeState.UNKNOWN
			};
		}

		/// <summary>
		/// Returns a fresh copy of the constant array in ordinal order, so a caller that changes
		/// the result cannot change what later calls see.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static MergeState[] values()
		{
			MergeState[] array = global::dramevel.ip.bi.@base.application.variableprocessor.MergeState.enumValues;
			MergeState[] array2 = array;
			int start = 0;
			int length;
			MergeState[] array3 = new MergeState[length = array2.Length];
			
				System2.arraycopy(array, start, array3, 0, length);
			
			return array3;
		}

		/// <summary>
		/// Looks up a constant by its exact name through Java's Enum.valueOf, so "UNKNOWN" gives
		/// UNKNOWN. A name that matches no constant, including one that differs only in case, makes
		/// it throw IllegalArgumentException.
		/// </summary>
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MergeState valueOf(string text)
		{
			return (MergeState)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MergeState).TypeHandle), text);
		}
	}
}
