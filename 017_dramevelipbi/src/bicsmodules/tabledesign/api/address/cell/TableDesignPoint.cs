/*
 * Represents a table-design point at grid coordinates x,y whose matrix cell is looked up lazily
 * through the manager's engine, using the matrix from the retriever. Its text is the modified text
 * property when one is set, otherwise the base cell's plain text. Its twin is a new point at the
 * same coordinates with the twin-cell meaning flipped.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell
{
	public partial class TableDesignPoint : TableDesignSemanticPointModifiable, ITableDesignPoint
	{
		private readonly IMxGridMatrixRetriever matrixRetriever;

		private global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridCell cell;

		public TableDesignPoint(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, IMxGridMatrixRetriever matrixRetriever, int x, int y, bool useTwinCellMeaning, bool withPresentation) : base(tableDesignManager, x, y, useTwinCellMeaning, withPresentation)
		{
			this.matrixRetriever = matrixRetriever;
		}

		public virtual global::dramevel.ip.bi.@base.application.display.matrix.IMxGridCell getBaseCell()
		{
			return getCell().getBaseCell();
		}

		/// <summary>
		/// The cell is resolved on first use and then cached, so later changes to the retriever's
		/// matrix do not affect this instance.
		/// </summary>
		private global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridCell getCell()
		{
			if (this.cell == null)
			{
				this.cell = this.getTableDesignManager().getEngine().getMatrix().getTdCell(this.getX(), this.getY(), this.matrixRetriever.getMatrix());
			}
			return this.cell;
		}

		public override global::dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell.TableDesignSemanticPointModifiable getTwin()
		{
			if (this.hasTwinCoordinate())
			{
				// The twin gets its own empty cache and resolves its cell afresh.
				return new TableDesignPoint(this.getTableDesignManager(), this.matrixRetriever, this.getX(), this.getY(), !this.useTwinCellMeaning(), this.withPresentation);
			}
			return null;
		}

		public override string ToString()
		{
			// A modified text value takes precedence over the base cell's text.
			if (this.getTextProperties().isModified())
			{
				return (string)this.getTextProperties().getValue();
			}
			string plainText = this.getBaseCell().toPlainText();
			// A null plain text is returned as an empty string.
			if (plainText == null)
			{
				return "";
			}
			return plainText;
		}

		ITableDesignPoint ITableDesignPoint.getTwin()
		{
			// The cast holds because the override returns only a TableDesignPoint or null.
			return (TableDesignPoint)this.getTwin();
		}

		ITableDesignSemanticPointModifiable ITableDesignSemanticPointModifiable.getTwin()
		{
			return this.getTwin();
		}
	}
}
