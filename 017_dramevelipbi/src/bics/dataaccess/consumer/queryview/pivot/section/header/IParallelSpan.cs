namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header
{

	/**
	 * used on row or column header member memo actions to synchronize the site axis members between rows or columns
	 */
	public interface IParallelSpan
	{

		/**
		 * @return - the amount of cells left to sync to parallel span
		 */
	    int getRemainingSpan();
	    /// <summary>
	    /// Each synced cell is expected to lower this count; zero means nothing remains to sync.
	    /// </summary>
	    void setRemainingSpan(int i);

	} // interface IParallelSpan
}
