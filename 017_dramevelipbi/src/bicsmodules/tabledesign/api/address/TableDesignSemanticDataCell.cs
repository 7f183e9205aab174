/*
 * Gives a semantic view of one data cell in a table design, built on TableDesignSemanticPoint. The
 * explicit interface methods forward to the class's public members, so callers holding the
 * interfaces get the same results typed to the interface return types. toFormulaVariable,
 * isVirtual and getType each cast the address to ITdDataCell, so they need the base to hold a
 * data-cell address. isVirtual also resolves lines through the matrix information of the manager's
 * engine.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bicsmodules.tabledesign.api.formula;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.address
{
	public class TableDesignSemanticDataCell : TableDesignSemanticPoint, ITableDesignSemanticDataCell
	{
		/// <summary>
		/// Both constructors only hand their arguments to the base: one addresses the cell through
		/// a retriever, the other directly.
		/// </summary>
		public TableDesignSemanticDataCell(TableDesignManager tableDesignManager, TableDesignSemanticAddress.ITdAddressRetriever addressRetriever) : base(tableDesignManager, addressRetriever)
		{
		}

		public TableDesignSemanticDataCell(TableDesignManager tableDesignManager, ITdDataCell pointAddress) : base(tableDesignManager, pointAddress)
		{
		}

		ITableDesignFormulaVariable ITableDesignSemanticDataCell.toFormulaVariable()
		{
			return this.toFormulaVariable();
		}

		/// <summary>
		/// Each call builds a new variable bound to this manager, wrapping the address as a
		/// TdDataCellVariable.
		/// </summary>
		public virtual TableDesignFormulaVariable toFormulaVariable()
		{
			return new TableDesignFormulaVariable(this.getTableDesignManager(), new TdDataCellVariable((ITdDataCell) this.getAddress()));
		}

		ITableDesignOperationPoint ITableDesignSemanticPoint.setText(string text)
		{
			return this.setText(text);
		}

		ITableDesignOperationPoint ITableDesignSemanticPoint.setStyle(ITdCellStyle cellStyle)
		{
			return this.setStyle(cellStyle);
		}

		ITableDesignOperationPoint ITableDesignSemanticPoint.setComment(string comment)
		{
			return this.setComment(comment);
		}

		ITableDesignSemanticLine ITableDesignSemanticPoint.getLine(TdAxis axis)
		{
			return this.getLine(axis);
		}

		ITableDesignSemanticLine ITableDesignSemanticPoint.getPrimaryLine()
		{
			return this.getPrimaryLine();
		}

		ITableDesignSemanticLine ITableDesignSemanticPoint.getSecondaryLine()
		{
			return this.getSecondaryLine();
		}

		ITableDesignOperationPoint ITableDesignSemanticPoint.setStyleRange(ITdCellStyle tdCellStyle, TdSeperatedArea isHeader, TdAxis axis)
		{
			return this.setStyleRange(tdCellStyle, isHeader, axis);
		}

		ITableDesignOperationPoint ITableDesignSemanticPoint.setStyleRange(ITdCellStyle tdCellStyle, TdSeperatedArea isHeader, TdGenericAxis axis)
		{
			return this.setStyleRange(tdCellStyle, isHeader, axis);
		}

		/// <summary>
		/// Returns true when either the primary or the secondary line, resolved against the current
		/// matrix information, carries a virtual element. The secondary line is resolved only if
		/// the primary has none.
		/// </summary>
		public virtual bool isVirtual()
		{
			IMatrixInformation matrixInformation = this.getTableDesignManager().getEngine().getMatrixInformation();
			return ((ITdDataCell) this.getAddress()).getPrimaryLine(matrixInformation).getVirtualElement() != null || ((ITdDataCell) this.getAddress()).getSecondaryLine(matrixInformation).getVirtualElement() != null;
		}

		ITableDesignContext ITableDesignSemanticAddress.getContext()
		{
			return this.getContext();
		}

		/// <summary>
		/// The type comes straight from the data-cell address.
		/// </summary>
		public virtual TableDesignSemanticDataCellType getType()
		{
			return ((ITdDataCell) this.getAddress()).getDataCellType();
		}
	}
}
