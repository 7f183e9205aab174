/*
 * Declares a complete matrix that combines the data and axis-count contracts, with a reset and
 * setters that attach a parent data matrix and a parent axis.
 */
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix
{
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.IRsMatrixData", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.IRsMatrixAxes"
	})]
	public interface IRsMatrixFull: dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.IRsMatrixData, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.IRsMatrixAxes
	{
		void reset();
		void setParentForData(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.IRsMatrixData irmd);
		// Takes one Axis per call, so attaching parents for two axes needs two calls.
		void setParentForAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.IRsMatrixAxis irma);
	}
}
