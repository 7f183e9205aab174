/*
 * Reports a matrix size as a column count and a row count.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util {

	public interface ITdMatrixDimension {
		int getColumnCount();

		int getRowCount();
	}

}
