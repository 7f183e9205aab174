using System.Runtime.CompilerServices;

using java;

using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants
{
	/// <summary> This class is a type safe enumeration type for <code>LineType</code>. 
	/// DAF only distinguishes between row and column tuples. In this case,
	/// query rows are named ROW_TUPLE and column rows are named COLUMN_TUPLE.
	/// Note that this does not depend on the two page axes at all - row and
	/// column lines can be both either page or display line part. The lines
	/// are called row or column lines because in the display area, they are
	/// always either row tuple or column tuples. In special cases the line
	/// type may be LineType.UNDEFINED if no tuple refs have been defined for
	/// this line (e.g. in a query without any keyfigures being used).
	/// A further distinction is made:
	/// <ol>
	/// <li>LineType.Undefinted (used in case there are no structures)</li>
	/// <li>LineType.Selection (not yet really supported) - maybe later</li>
	/// </ol>
	/// 
	/// </summary>
	public class LineType : PassiveType
	{
		/// <summary>
		/// The four instances are built once in the static constructor; compare them by reference.
		/// </summary>
		internal static LineType columnTuple;

		internal static LineType rowTuple;

		internal static LineType undefined;

		internal static LineType selection;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private byte value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void dfp()
		{
		}

		public static LineType COLUMN_TUPLE
		{
			[HideFromJava]
			get
			{
				return columnTuple;
			}
		}

		public static LineType ROW_TUPLE
		{
			[HideFromJava]
			get
			{
				return rowTuple;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			132,
			68,
			105,
			103
		})]
		private LineType(string key, byte code)
			: base(key)
		{
			// The code is separate from the key: undefined 0, row 1, column 2, selection 3.
			value = code;
		}

		public static LineType UNDEFINED
		{
			[HideFromJava]
			get
			{
				return undefined;
			}
		}

		public static LineType SELECTION
		{
			[HideFromJava]
			get
			{
				return selection;
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			138,
			101,
			240,
			69,
			240,
			69,
			240,
			69
		})]
		static LineType()
		{
			// Base type static setup must run before the instances below are constructed.
			PassiveType.nm();
			// Undefined is used when a line has no tuple refs, for example a query with no key
			// figures.
			undefined = new LineType("LUD", 0);
			rowTuple = new LineType("LRT", 1);
			columnTuple = new LineType("LCT", 2);
			selection = new LineType("LSE", 3);
		}

		public virtual byte getValue()
		{
			return value;
		}
	}
}
