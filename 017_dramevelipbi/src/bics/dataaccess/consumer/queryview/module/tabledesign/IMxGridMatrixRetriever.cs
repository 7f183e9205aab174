/*
 * Supplies a grid matrix from the display matrix package when asked.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
	public interface IMxGridMatrixRetriever
	{
		global::dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix getMatrix();
	}
}
