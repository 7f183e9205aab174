/*
 * Defines three tuple line kinds as a Java-style enum, each carrying a fixed priority that
 * getTupleLineTypePriority returns. The static constructor creates the three constants and then
 * the allValues array, which values() copies on every call. valueOf resolves a name through
 * java.lang.Enum, and the System.IComparable bridge forwards to the class's own CompareTo.
 * Priorities equal ordinal plus one, so sorting by either gives the same order.
 */
using System;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison
{
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/TdTupleLineType;>;Ljava/lang/Comparable<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/TdTupleLineType;>;")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class TdTupleLineType : global::java.lang.Enum, global::java.lang.Comparable, global::System.IComparable
	{
		/// <summary>
		/// Mirrors the three constants for .NET callers, in the same order as the ordinals 0 to 2
		/// passed in the static constructor.
		/// </summary>
		[Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			TUPLE_ELEMENT,
			TUPLE_COMBINATION,
			GROUP_LINE
		}

		/// <summary>
		/// Backing fields for the public properties below; the static constructor assigns each one
		/// exactly once.
		/// </summary>
		internal static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType tupleElement;

		internal static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType tupleCombination;

		internal static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType groupLine;

		/// <summary>
		/// Shared constants array; only the static constructor fills it, and values() hands out
		/// copies.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType[] allValues;

		/// <summary>
		/// Set once per constant: 1 for TUPLE_ELEMENT, 2 for TUPLE_COMBINATION and 3 for
		/// GROUP_LINE.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int lineTypePriority;

		/// <summary>
		/// Each public property returns the matching backing field; callers outside the class use
		/// these rather than the internal fields.
		/// </summary>
		public static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType TUPLE_ELEMENT
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType.tupleElement;
			}
		}

		public static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType TUPLE_COMBINATION
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType.tupleCombination;
			}
		}

		public static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType GROUP_LINE
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType.groupLine;
			}
		}

		/// <summary>
		/// The constants must exist before allValues is built, because the array reads them through
		/// the properties. Each constructor call passes a name, an ordinal and a priority.
		/// </summary>
		static TdTupleLineType()
		{
			tupleElement = new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType("TUPLE_ELEMENT", 0, 1);
			tupleCombination = new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType("TUPLE_COMBINATION", 1, 2);
			groupLine = new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType("GROUP_LINE", 2, 3);
			allValues = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType[]
			{
				TUPLE_ELEMENT,
				TUPLE_COMBINATION,
				GROUP_LINE
			};
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			152,
			106,
			103
		})]
		private TdTupleLineType(string name, int ordinal, int priority) : base(name, ordinal)
		{
			this.lineTypePriority = priority;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// A larger number means a higher level: GROUP_LINE (3) ranks above TUPLE_COMBINATION (2),
		/// which ranks above TUPLE_ELEMENT (1).
		/// </summary>
		public int getTupleLineTypePriority()
		{
			return this.lineTypePriority;
		}

		/// <summary>
		/// Returns a new array on each call, so a caller that changes the result cannot alter the
		/// shared allValues.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType[] values()
		{
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType[] copy = new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType[allValues.Length];
			global::System.Array.Copy(allValues, 0, copy, 0, copy.Length);
			return copy;
		}

		/// <summary>
		/// The name must match exactly, for example "GROUP_LINE". java.lang.Enum.valueOf throws
		/// IllegalArgumentException for an unknown name.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType valueOf(string s)
		{
			return (dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType)global::java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType).TypeHandle), s);
		}

		/// <summary>
		/// Lets .NET sorting and comparison of these constants use the same ordering as the
		/// Java-side comparison.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		int global::System.IComparable.CompareTo(object obj)
		{
			return this.CompareTo(obj);
		}
	}
}
