/*
 * Gives grid lines a default size: when a column or row is fetched and its extent is still -1, the
 * configured cell width or height is written into it before it is returned. Lines that already
 * have an extent keep it.
 */
using System.Runtime.CompilerServices;
using java;
using IKVM.Attributes;
namespace dramevel.ip.bi.@base.application.display.matrix.impl
{

	public class MxGridFixedCellSize : MxGridMatrix
	{
		/// <summary>
		/// Default column width. A value of -1 means no default is set, and getColumn then leaves
		/// columns as they are.
		/// </summary>
		private int m_cellWidth;

		private int m_cellHeight;

		[LineNumberTable(new byte[]
		{
			159, 172, 234, 50, 231, 69, 231, 74
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MxGridFixedCellSize(string description, dramevel.ip.bi.@base.application.display.attributes.GenericClientType client) : base(description, client)
		{
			this.m_cellWidth = -1;
			this.m_cellHeight = -1;
		}

		[LineNumberTable(new byte[]
		{
			159, 183, 234, 39, 231, 69, 231, 85
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MxGridFixedCellSize(string description, IMxGridMatrix origin) : base(description, origin)
		{
			this.m_cellWidth = -1;
			this.m_cellHeight = -1;
		}

		public virtual void setCellHeight(int height)
		{
			this.m_cellHeight = height;
		}

		public virtual void setCellWidth(int width)
		{
			this.m_cellWidth = width;
		}

		[LineNumberTable(new byte[]
		{
			14, 136, 120, 172
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMxGridLine getColumn(int x)
		{
			IMxGridLine column = base.getColumn(x);
			// For example, after setCellWidth(20) a column reporting extent -1 gets extent 20,
			// while a column reporting 50 is returned unchanged.
			if (this.m_cellWidth != -1 && column.getExtend() == -1)
			{
				column.setExtend(this.m_cellWidth);
			}
			return column;
		}

		[LineNumberTable(new byte[]
		{
			25, 136, 120, 172
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMxGridLine getRow(int y)
		{
			IMxGridLine row = base.getRow(y);
			// Works the same way as getColumn, using the row height default.
			if (this.m_cellHeight != -1 && row.getExtend() == -1)
			{
				row.setExtend(this.m_cellHeight);
			}
			return row;
		}
	}
}
