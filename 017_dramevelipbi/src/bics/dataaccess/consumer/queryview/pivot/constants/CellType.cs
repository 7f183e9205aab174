/*
 * Defines four pivot cell type constants, each built from a short code that PassiveType registers
 * in its shared lookup map. The static constructor runs PassiveType's static initialization first,
 * so the map exists before the constants register. The public properties return the stored
 * instances.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants
{
	public class CellType : PassiveType
	{
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void staticInit()
		{
		}

		public static CellType PV_DATACELL
		{
			[HideFromJava]
			get
			{
				return CellType.pvDataCell;
			}
		}

		public static CellType PV_NEWLINE_DATACELL
		{
			[HideFromJava]
			get
			{
				return CellType.pvNewlineDataCell;
			}
		}

		public static CellType PV_NEWLINE_HEADERCELL
		{
			[HideFromJava]
			get
			{
				return CellType.pvNewlineHeaderCell;
			}
		}

		public static CellType PV_EXITVECTOR_CELL
		{
			[HideFromJava]
			get
			{
				return CellType.pvExitVectorCell;
			}
		}

		internal static CellType pvDataCell;

		internal static CellType pvNewlineDataCell;

		internal static CellType pvNewlineHeaderCell;

		internal static CellType pvExitVectorCell;

		/// <summary>
		/// Private, so no instances exist beyond the four constants. Each code must not already be
		/// registered by any PassiveType subclass, or construction throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			178,
			103
		})]
		private CellType(string cons) : base(cons)
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			139,
			101,
			239,
			69,
			239,
			69,
			239,
			69
		})]
		static CellType()
		{
			PassiveType.staticInit();
			CellType.pvDataCell = new CellType("CDC");
			CellType.pvNewlineDataCell = new CellType("NDC");
			CellType.pvNewlineHeaderCell = new CellType("NHC");
			CellType.pvExitVectorCell = new CellType("EVC");
		}
	}
}
