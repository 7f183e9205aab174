/*
 * Defines a Java-style enum with two constants: zeroSuppression with ordinal 0 and levelhiding
 * with ordinal 1. The static constructor creates both once, and the static properties return those
 * same instances. values() hands out a fresh copy of the backing array, and valueOf resolves a
 * constant by name through java.lang.Enum.valueOf. The nested __Enum lists the same names in the
 * same order, so its integer values match the ordinals.
 */
using java.lang;
using ikvm.runtime;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/axis/RsAxisGenericTupleManipulationAction;>;")]
	public sealed class RsAxisGenericTupleManipulationAction : java.lang.Enum
	{
		internal static RsAxisGenericTupleManipulationAction levelhidingValue;

		internal static RsAxisGenericTupleManipulationAction zeroSuppressionValue;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static RsAxisGenericTupleManipulationAction[] allValues;

		public static RsAxisGenericTupleManipulationAction levelhiding
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return levelhidingValue;
			}
		}

		public static RsAxisGenericTupleManipulationAction zeroSuppression
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return zeroSuppressionValue;
			}
		}

		[LineNumberTable(8)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RsAxisGenericTupleManipulationAction(string name, int ordinal)
			: base(name, ordinal)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 152, 107, 133, 107, 229, 58
		})]
		static RsAxisGenericTupleManipulationAction()
		{
			zeroSuppressionValue = new RsAxisGenericTupleManipulationAction("zeroSuppression", 0);
			levelhidingValue = new RsAxisGenericTupleManipulationAction("levelhiding", 1);
			// The array order follows the ordinals, so values() always returns zeroSuppression
			// first and levelhiding second.
			allValues = new RsAxisGenericTupleManipulationAction[] { zeroSuppressionValue, levelhidingValue };
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RsAxisGenericTupleManipulationAction[] values()
		{
			// Each call copies into a new array, so a caller that writes values()[0] = null leaves
			// allValues and every later result unchanged.
			int length = allValues.Length;
			RsAxisGenericTupleManipulationAction[] copy = new RsAxisGenericTupleManipulationAction[length];
			System2.arraycopy(allValues, 0, copy, 0, length);
			return copy;
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RsAxisGenericTupleManipulationAction valueOf(string s)
		{
			// The name must match a constant exactly, such as "levelhiding".
			// java.lang.Enum.valueOf throws IllegalArgumentException for an unknown name and
			// NullPointerException for null.
			return (RsAxisGenericTupleManipulationAction)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(RsAxisGenericTupleManipulationAction).TypeHandle), s);
		}

		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			zeroSuppression,
			levelhiding
		}
	}
}
