/*
 * Declares a virtual matrix that can take whole rows or columns of pivot cells, either at a
 * position or appended. It is given a source matrix and a pivot cell factory through setup.
 */
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix
{
	using IKVM.Attributes;
	using dramevel.ip.bi.@base.service.objectfactory;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;

	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix"})]
	public interface IVirtualMatrixInsert : IVirtualMatrix, dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix, dramevel.ip.bi.@base.application.display.matrix.IMxGridDimension
	{

		// There are two named factories in the same "BICS" group, one for inserting rows and one
		// for inserting columns.
		[Signature("Lcom/sap/ip/bi/base/service/objectfactory/CustomObjectFactory<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/pivot/matrix/IVirtualMatrixInsert;>;")]
		static readonly CustomObjectFactory FACTORY_INSERT_ROWS = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "PIVOT_MATRIX_INSERT_ROWS");
		[Signature("Lcom/sap/ip/bi/base/service/objectfactory/CustomObjectFactory<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/pivot/matrix/IVirtualMatrixInsert;>;")]
		static readonly CustomObjectFactory FACTORY_INSERT_COLUMNS = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "PIVOT_MATRIX_INSERT_COLUMNS");

		// insert takes the position first, then the cells to place there.
		void insert(int index, IPivotCell[] cells);

		// Unlike insert, add takes no position and returns an int.
		int add(IPivotCell[] cells);

		void setup(IVirtualMatrix matrix, IPivotCellFactory factory);
	}

}
