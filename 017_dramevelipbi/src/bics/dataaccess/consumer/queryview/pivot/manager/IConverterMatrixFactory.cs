using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;


namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager
{

	/**
	 * the UI buildup object....builds the matrix...
	 */
	public interface IConverterMatrixFactory
	{

	    /// <summary>
	    /// Builds the grid matrix shown to the client from a virtual pivot matrix. The string
	    /// argument is passed through as given.
	    /// </summary>
	    IMxGridMatrix createConverterMatrix(IVirtualMatrix ivm, string s);
	} // interface IConverterMatrixFactory

}
