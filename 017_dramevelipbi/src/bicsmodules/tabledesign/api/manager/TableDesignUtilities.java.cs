/*
 * A singleton, written as a Java-style enum with one INSTANCE constant, that decides whether a
 * whole row or column of a grid matrix is virtual space. isVirtualRow and isVirtualColumn both
 * call isVirtual, which swaps row and column counts according to orientation and picks one
 * representative cell of the slice. That cell goes to hasLineVirtualTitle for slices inside the
 * fixed area or to hasLineVirtualMember otherwise.
 */
using System;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager
{
	public sealed class TableDesignUtilities : java.lang.Enum, ITableDesignUtilities
	{
		/// <summary>
		/// Assigned once by the static constructor and returned by the INSTANCE property.
		/// </summary>
		internal static TableDesignUtilities instance;

		private static TableDesignUtilities[] enumValues;

		private TableDesignUtilities(string name, int ordinal) : base(name, ordinal)
		{
		}

		public static TableDesignUtilities INSTANCE
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// y indexes a row when isRow is true and a column otherwise. The "Perp" counts run across
		/// that slice, and the fixed counts are the header slices in each direction.
		/// </summary>
		private static bool isVirtual(IMxGridMatrix matrix, int y, bool isRow)
		{
			int isRowInt = (isRow ? 1 : 0);
			int count = (isRowInt == 0 ? matrix.getColumnCount() : matrix.getRowCount());
			int countPerp = (isRowInt == 0 ? matrix.getRowCount() : matrix.getColumnCount());
			int fixedCount = (isRowInt == 0 ? matrix.getFixedColumnsCount() : matrix.getFixedRowsCount());
			int fixedCountPerp = (isRowInt == 0 ? matrix.getFixedRowsCount() : matrix.getFixedColumnsCount());
			// test if there are elements in this slice
			if (y >= count || y < 0)
			{
				// Example: y equal to count, or any negative y, has no slice to inspect.
				throw new NoSuchElementException();
			}
			// Position of the last fixed cell across the slice, or 0 when nothing is fixed across.
			// Example: 2 fixed rows give 1.
			int fixCountPerp2 = (fixedCountPerp != 0 ? fixedCountPerp - 1 : 0);
			// The last fixed slice is judged by the first non-fixed cell across it rather than by
			// a header cell. Example: column 2 with 3 fixed columns and 2 fixed rows reads cell
			// (2, 2). If no non-fixed cell exists across it, the slice is not virtual.
			if (y < fixedCount && y == fixedCount - 1)
			{
				if (fixedCountPerp < countPerp)
				{
					IMxGridCell cell = (isRowInt == 0 ? matrix.getCell(y, fixedCountPerp) : matrix.getCell(fixedCountPerp, y));
					return hasLineVirtualTitle(cell);
				}
				else
				{
					return false;
				}
			}
			// Every other slice is judged by its cell at the last fixed position across. Example:
			// column 5 with 2 fixed rows reads cell (5, 1).
			IMxGridCell sliceCell = (isRowInt == 0 ? matrix.getCell(y, fixCountPerp2) : matrix.getCell(fixCountPerp2, y));
			if (y < fixedCount)
			{
				return hasLineVirtualTitle(sliceCell);
			}
			else
			{
				return hasLineVirtualMember(sliceCell);
			}
		}

		private static bool hasLineVirtualTitle(IMxGridCell cell)
		{
			if (cell is IPivotCell)
			{
				IPivotCell pivotCell = (IPivotCell) cell;
				// A twin cell counts as virtual when either of its halves is virtual.
				if (pivotCell.getPivotCellType() == PivotCellType.TWIN)
				{
					if (!pivotCell.getLeftCell().isVirtual() && !pivotCell.getRightCell().isVirtual())
					{
						return false;
					}
					else
					{
						return true;
					}
				}
				else
				{
					// A missing title state means not virtual. A new-line title, or an
					// attribute-presentation title with neither an attribute nor an attribute
					// name, means virtual.
					ITitleState titleState = pivotCell.getTitleState();
					if (titleState == null)
					{
						return false;
					}
					if (titleState.getType() == ITitleState.Type.NEW_LINE)
					{
						return true;
					}
					if (titleState.getType() == ITitleState.Type.CHARACTERISTIC_ATTRIBUTE_PRESENTATION && titleState.getAttribute() == null && java.lang.String.instancehelper_isEmpty(titleState.getAttributeName()))
					{
						// virtual dimension
						return true;
					}
				}
			}
			// Pivot cells not decided above still fall through to this data-cell test.
			if (cell is IDataPivotCell)
			{
				IDataPivotCell dataCell = (IDataPivotCell) cell;
				return (dataCell.getResultsetDataCell() is TableDesignRsDataCellVirtual);
			}
			return false;
		}

		private static bool hasLineVirtualMember(IMxGridCell cell)
		{
			// A header cell is virtual when its characteristic member is a virtual member or its
			// table-design tuple carries a virtual element.
			if (cell is IHeaderPivotCell)
			{
				IHeaderPivotCell headerPivotCell = (IHeaderPivotCell) cell;
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember qvCharacteristicMember = headerPivotCell.getCharacteristicMember();
				if (qvCharacteristicMember != null && qvCharacteristicMember is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberVirtual)
				{
					return true;
				}
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple = headerPivotCell.getTuple();
				if (tuple is AbstractTableDesignRsAxisTuple)
				{
					AbstractTableDesignRsAxisTuple tableDesignRsAxisTuple = (AbstractTableDesignRsAxisTuple) tuple;
					if (tableDesignRsAxisTuple.getVirtualElement() != null)
					{
						return true;
					}
				}
			}
			if (cell is IDataPivotCell)
			{
				IDataPivotCell dataCell = (IDataPivotCell) cell;
				return (dataCell.getResultsetDataCell() is TableDesignRsDataCellVirtual);
			}
			return false;
		}

		/// <returns>
		/// <c>true</c> if the whole element with the provided row index is only
		/// virtual space. Else <c>false</c>.
		/// </returns>
		/// <exception cref="NoSuchElementException">
		/// If there is no element at the provided index.
		/// </exception>
		public bool isVirtualRow(IMxGridMatrix matrix, int y)
		{
			return isVirtual(matrix, y, true);
		}

		/// <returns>
		/// <c>true</c> if the whole element with the provided column index is
		/// only virtual space. Else <c>false</c>.
		/// </returns>
		/// <exception cref="NoSuchElementException">
		/// If there is no element at the provided index.
		/// </exception>
		public bool isVirtualColumn(IMxGridMatrix matrix, int x)
		{
			return isVirtual(matrix, x, false);
		}

		public static TableDesignUtilities[] values()
		{
			// Returns a copy so callers cannot change the shared constant array.
			TableDesignUtilities[] copy = new TableDesignUtilities[enumValues.Length];
			System2.arraycopy(enumValues, 0, copy, 0, enumValues.Length);
			return copy;
		}

		public static TableDesignUtilities valueOf(string s)
		{
			// Looks the name up through the Java class of this type; "INSTANCE" is the only name
			// that matches.
			return (TableDesignUtilities) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TableDesignUtilities).TypeHandle), s);
		}

		static TableDesignUtilities()
		{
			// The instance must exist before the array is built, because the array reads it back
			// through the INSTANCE property.
			instance = new TableDesignUtilities("INSTANCE", 0);
			enumValues = new TableDesignUtilities[]{INSTANCE};
		}
	}
}
