/*
 * Two-constant set START and END, nested under ITdLineComparableTuple and built as a Java-style
 * enum. The static constructor creates both constants with ordinals 0 and 1 and fills the array
 * that values() copies from. valueOf resolves a name through java.lang.Enum.valueOf, and the
 * nested __Enum mirrors the same names and ordinals as a .NET enum.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), InnerClass("dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.engine.lineComparison.ITdLineComparableTuple$GroupPosition", Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), SourceFile("ITdLineComparableTuple.java"), NonNestedOuterClass("dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.engine.lineComparison.ITdLineComparableTuple"), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/ITdLineComparableTuple$GroupPosition;>;")]
	public sealed class GroupPosition : java.lang.Enum

	{
		internal static GroupPosition startValue;
		internal static GroupPosition endValue;
		/// <summary>
		/// Master array filled once in the static constructor; values() hands out copies and never
		/// this array itself.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static GroupPosition[] allValues;
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void EnsureInitialized()
		{
		}

		public static GroupPosition START
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return startValue;
			}
		}

		public static GroupPosition END
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return endValue;
			}
		}

		[LineNumberTable(9), MethodImpl(MethodImplOptions.NoInlining)]
		private GroupPosition(string name, int ordinal) : base(name, ordinal)
		{

			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[] { 159, 152, 112, 16 })]
		static GroupPosition()
		{
			startValue = new GroupPosition("START", 0);
			endValue = new GroupPosition("END", 1);
			// START and END are read through the properties, which by this point return the two
			// objects just created, so the array holds them in ordinal order.
			allValues = new GroupPosition[2] { START, END };
		}

		[LineNumberTable((ushort)1), MethodImpl(MethodImplOptions.NoInlining)]
		public static GroupPosition[] values()
		{
			// Each call returns a fresh copy, so a caller that writes into the result cannot
			// change what others see. For example, two calls give two distinct arrays, each
			// holding START then END.
			GroupPosition[] copy = new GroupPosition[allValues.Length];
			java.lang.System2.arraycopy(allValues, 0, copy, 0, allValues.Length);
			return copy;
		}

		[LineNumberTable((ushort)1), MethodImpl(MethodImplOptions.NoInlining)]
		public static GroupPosition valueOf(string s)
		{
			// Matches the exact constant name, so "END" gives END; an unknown name makes
			// java.lang.Enum.valueOf throw IllegalArgumentException.
			return (GroupPosition)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(GroupPosition).TypeHandle), s);
		}

		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			/// <summary>
			/// These values match the ordinals passed to the private constructor.
			/// </summary>
			START = 0,
			END = 1
		}
	}
}
