using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;


namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings
{
	/**
	 * The IPivotContentProcessor is a protocol used to filter out pivot cells 
	 * that will have their content added to a given matrix.  Because we wish
	 * to only add certain types of content when making a compact format
	 * (as an example) we must have a mechanism that allows us to only select 
	 * a certain kind of content to add.  This mechanism allows us to say, 
	 * "add content for every measures data cell.."...or say
	 * "add content for every row header bucket"  etc.
	 */
	public interface IPivotContentProcessor
	{
		/// <summary>
		/// Called once for each cell that passes the filter, with the cell and its two int
		/// positions in the target matrix.
		/// </summary>
		void addContent(IPivotCell ipc, int i1, int i2);
	}
}
