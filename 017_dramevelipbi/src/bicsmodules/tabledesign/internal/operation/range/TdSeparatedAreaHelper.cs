/*
 * Computes index bounds across a grid matrix that a separator divides into a fixed characteristic
 * area and a tuple area. The public static helpers read the matrix always on axis.opposite(), so
 * an axis argument describes the lines that run across the other axis. getLowerbound and
 * getUpperbound map a public TdSeperatedArea value to an internal enum constant through a lazily
 * built switch map. That constant's overrides then compute the bounds. FirstAreaInternal spans
 * from the selection start up to the separator start. getSelectionStart uses the smallest point of
 * the address and compares it with the separator end.
 */
using java.lang;
using java.util;
using IKVM.Attributes;
using ikvm.runtime;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range
{
	public class TdSeparatedAreaHelper : Object
	{
		[LineNumberTable(132)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool hasCharacteristicArea(TdMxGridMatrixEngine engine, TdAxis axis)
		{
			int result;
			// The characteristic area exists only when the opposite axis has fixed cells; for
			// example, 2 fixed cells gives true and 0 gives false.
			if (engine.getMatrix().getFixedCountByAxis(axis.opposite()) == 0)
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}

		[LineNumberTable(116)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSeparatorStart(TdMxGridMatrixEngine engine, TdAxis axis)
		{
			// The separator start is simply the separator position on the opposite axis.
			return engine.getMatrix().getSeparatorPosition(axis.opposite());
		}

		[LineNumberTable(128)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool hasTupleArea(TdMxGridMatrixEngine engine, TdAxis axis)
		{
			int result;
			// The tuple area is missing only when every cell on the opposite axis is fixed; for
			// example, 3 fixed out of 3 cells gives false and 2 out of 3 gives true.
			if (engine.getMatrix().getFixedCountByAxis(axis.opposite()) == engine.getMatrix().getCellCount(axis.opposite()))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}

		[LineNumberTable(new byte[] { 70, 114, 124, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSeparatorEnd(TdMxGridMatrixEngine engine, TdAxis axis)
		{
			int separatorPosition;
			// Position 0 together with no fixed cells means there is no characteristic area, so
			// the end is 0. Otherwise the end is one past the separator: position 2 gives 3, and
			// position 0 with one fixed cell gives 1.
			if ((separatorPosition = engine.getMatrix().getSeparatorPosition(axis.opposite())) == 0 && engine.getMatrix().getFixedCountByAxis(axis.opposite()) == 0)
			{
				return 0;
			}
			return separatorPosition + 1;
		}

		[LineNumberTable(112)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getMatrixEnd(TdMxGridMatrixEngine engine, TdAxis axis)
		{
			// This is the last valid index on the opposite axis: 5 cells gives 4, and 0 cells
			// gives -1.
			return engine.getMatrix().getCellCount(axis.opposite()) - 1;
		}

		[LineNumberTable(20)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getLowerbound(TdSeperatedArea seperatedArea, TdMxGridMatrixEngine engine, ITdPointAddress address, TdAxis axis)
		{
			// The internal constant is looked up on every call; the engine, address and axis are
			// passed to it in that order.
			return TdSeparatedAreaHelper.TdSeperatedAreaInternal.getInstance(seperatedArea).getLowerbound(engine, address, axis);
		}

		[LineNumberTable(25)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getUpperbound(TdSeperatedArea seperatedArea, TdMxGridMatrixEngine engine, ITdPointAddress address, TdAxis axis)
		{
			return TdSeparatedAreaHelper.TdSeperatedAreaInternal.getInstance(seperatedArea).getUpperbound(engine, address, axis);
		}

		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdSeparatedAreaHelper()
		{
		}

		/// <summary>
		/// Each constant of this internal enum supplies its own lower and upper bound logic for one
		/// TdSeperatedArea value.
		/// </summary>
		[Modifiers(Modifiers.Super | Modifiers.Abstract | Modifiers.Enum)]
		[SourceFile("TdSeparatedAreaHelper.java")]
		[InnerClass(null, Modifiers.Private | Modifiers.Static | Modifiers.Abstract | Modifiers.Enum)]
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/range/TdSeparatedAreaHelper$TdSeperatedAreaInternal;>;")]
		internal abstract class TdSeperatedAreaInternal : Enum
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static TdSeparatedAreaHelper.TdSeperatedAreaInternal FIRST_AREA;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static TdSeparatedAreaHelper.TdSeperatedAreaInternal LAST_AREA;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static TdSeparatedAreaHelper.TdSeperatedAreaInternal BOTH_AREAS;

			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static TdSeparatedAreaHelper.TdSeperatedAreaInternal[] allValues;

			/// <summary>
			/// Indexed by TdSeperatedArea ordinal and holding 1 to 3; an entry left at 0 marks an
			/// area that has no mapping.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
			private static int[] switchMap;

			[SpecialName]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void __clinit()
			{
			}

			[LineNumberTable(new byte[] { 30, 159, 5, 166, 166, 134 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static TdSeperatedAreaInternal getInstance(TdSeperatedArea seperatedArea)
			{
				// An area whose map entry is still 0 reaches the default branch and throws
				// NullPointerException.
				switch (getSwitchMap()[seperatedArea.ordinal()])
				{
				case 1:
					return FIRST_AREA;
				case 2:
					return LAST_AREA;
				case 3:
					return BOTH_AREAS;
				default:
					throw new NullPointerException();
				}
			}

			public abstract int getLowerbound(TdMxGridMatrixEngine p0, ITdPointAddress p1, TdAxis p2);

			public abstract int getUpperbound(TdMxGridMatrixEngine p0, ITdPointAddress p1, TdAxis p2);

			[LineNumberTable(28)]
			[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int[] getSwitchMap()
			{
				int[] array;
				// The map is cached after it is first built. There is no locking, so threads that
				// call at the same time may each build an array, but those arrays have the same
				// contents.
				if ((array = switchMap) != null)
				{
					return array;
				}
				// The array is sized by the number of public values, so any ordinal indexes it
				// safely; entries start at 0.
				array = new int[TdSeperatedArea.values().Length];
				try
				{
					// Each assignment sits in its own try, so a missing constant
					// (NoSuchFieldError) leaves only its own entry at 0.
					array[TdSeperatedArea.BOTH_AREAS.ordinal()] = 3;
				}
				catch (NoSuchFieldError)
				{
				}
				try
				{
					array[TdSeperatedArea.FIRST_AREA.ordinal()] = 1;
				}
				catch (NoSuchFieldError)
				{
				}
				try
				{
					array[TdSeperatedArea.LAST_AREA.ordinal()] = 2;
				}
				catch (NoSuchFieldError)
				{
				}
				return switchMap = array;
			}

			[LineNumberTable(28)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private TdSeperatedAreaInternal(string name, int ordinal)
				: base(name, ordinal)
			{
			}

			[LineNumberTable(new byte[] { 48, 104, 108, 120, 143, 108, 130 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static int getSelectionStart(TdMxGridMatrixEngine engine, TdAxis axis, ITdPointAddress address)
			{
				List pointLocations;
				// Collections.min uses the natural ordering of TdPoint; an address with no point
				// locations makes it throw NoSuchElementException.
				TdPoint tdPoint = (TdPoint)Collections.min(pointLocations = address.getPointLocations(engine));
				// A point that lies before the separator end is inside the characteristic area.
				// For example, with a separator end of 3, a point at position 1 gives a start of
				// 1.
				if (tdPoint.getPosition(axis.opposite()) < getSeparatorEnd(engine, axis))
				{
					return tdPoint.getPosition(axis.opposite());
				}
				// When the point is outside that area and the separator start is 0, the selection
				// starts at 0.
				if (getSeparatorStart(engine, axis) == 0)
				{
					return 0;
				}
				// Otherwise the start comes from the engine's line start for the point's position
				// on the axis itself, not on the opposite axis.
				return engine.getLineStart(tdPoint.getPosition(axis), axis);
			}

			[LineNumberTable(new byte[] { 159, 171, 176, 229, 77, 176, 229, 78, 176, 229, 27 })]
			static TdSeperatedAreaInternal()
			{
				// Each subclass is initialized before its instance is created. This order gives
				// ordinals 0 to 2, which match allValues.
				FirstAreaInternal.__clinit();
				FIRST_AREA = new FirstAreaInternal("FIRST_AREA", 0);
				TdSeperatedAreaAfterSeparator.__clinit();
				LAST_AREA = new TdSeperatedAreaAfterSeparator("LAST_AREA", 1);
				SeparatedAreaFromPointToMatrixEnd.__clinit();
				BOTH_AREAS = new SeparatedAreaFromPointToMatrixEnd("BOTH_AREAS", 2);
				allValues = new TdSeparatedAreaHelper.TdSeperatedAreaInternal[3] { FIRST_AREA, LAST_AREA, BOTH_AREAS };
			}

			[LineNumberTable(1)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static TdSeparatedAreaHelper.TdSeperatedAreaInternal[] values()
			{
				// Returns a copy, so callers cannot change allValues.
				TdSeparatedAreaHelper.TdSeperatedAreaInternal[] source = allValues;
				int length = source.Length;
				TdSeparatedAreaHelper.TdSeperatedAreaInternal[] copy = new TdSeparatedAreaHelper.TdSeperatedAreaInternal[length];
				global::java.lang.System2.arraycopy(source, 0, copy, 0, length);
				return copy;
			}

			[LineNumberTable(1)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static TdSeparatedAreaHelper.TdSeperatedAreaInternal valueOf(string name)
			{
				// Matches the exact constant name, such as "FIRST_AREA".
				return (TdSeparatedAreaHelper.TdSeperatedAreaInternal)Enum.valueOf(Util.getClassFromTypeHandle(typeof(TdSeparatedAreaHelper.TdSeperatedAreaInternal).TypeHandle), name);
			}

			/// <summary>
			/// Lets subclasses reach the private constructor; the third argument is ignored, and
			/// FirstAreaInternal passes null.
			/// </summary>
			[LineNumberTable(28)]
			[Modifiers(Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal TdSeperatedAreaInternal(string name, int ordinal, TdSeparatedAreaHelper.TdSeperatedAreaInternal unused)
				: this(name, ordinal)
			{
			}

			/// <summary>
			/// Exposes the private getSelectionStart to the subclasses; its parameter order is
			/// engine, axis, address.
			/// </summary>
			[LineNumberTable(97)]
			[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int accessSelectionStart(TdMxGridMatrixEngine engine, TdAxis axis, ITdPointAddress address)
			{
				return getSelectionStart(engine, axis, address);
			}
		}
	}

	/// <summary>
	/// Implements FIRST_AREA: the range runs from the selection start of the address to the
	/// separator position.
	/// </summary>
	[InnerClass(null, Modifiers.Enum)]
	[SourceFile("TdSeparatedAreaHelper.java")]
	[EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.operation.range.TdSeparatedAreaHelper$TdSeperatedAreaInternal", null, null)]
	[Modifiers(Modifiers.Super | Modifiers.Enum)]
	internal sealed class FirstAreaInternal : TdSeparatedAreaHelper.TdSeperatedAreaInternal
	{
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new static void __clinit()
		{
		}

		[LineNumberTable(32)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FirstAreaInternal(string name, int ordinal)
			: base(name, ordinal, null)
		{
		}

		[LineNumberTable(36)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getLowerbound(TdMxGridMatrixEngine engine, ITdPointAddress address, TdAxis axis)
		{
			// The arguments are reordered here to fit accessSelectionStart's signature of engine,
			// axis, address.
			return TdSeparatedAreaHelper.TdSeperatedAreaInternal.accessSelectionStart(engine, axis, address);
		}

		[LineNumberTable(42)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getUpperbound(TdMxGridMatrixEngine engine, ITdPointAddress address, TdAxis axis)
		{
			// The upper bound is the separator position itself; for example, a separator at 2
			// gives 2.
			return TdSeparatedAreaHelper.getSeparatorStart(engine, axis);
		}

		[HideFromJava]
		static FirstAreaInternal()
		{
			// Touching the base class makes sure its static initialization, which creates the
			// constants, has run.
			TdSeparatedAreaHelper.TdSeperatedAreaInternal.__clinit();
		}
	}
}
