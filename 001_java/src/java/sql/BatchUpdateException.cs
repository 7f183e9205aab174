/*
 * SQL exception that adds a batch's update counts; constructors pass reason, SQLState and vendor
 * code to SQLException and keep the counts array.
 */
namespace java.sql
{
	public class BatchUpdateException : SQLException
	{
		private int[] updateCounts;
		public BatchUpdateException() : base ()
		{
		}
		
		public BatchUpdateException(int[] updateCounts) : base ()
		{
			this.updateCounts = updateCounts;
		}
		
		public BatchUpdateException(string reason, int[] updateCounts) : base (reason)
		{
			this.updateCounts = updateCounts;
		}
		
		public BatchUpdateException(string reason, string SQLState, int[] updateCounts) : base (reason, SQLState)
		{
			this.updateCounts = updateCounts;
		}
		
		public BatchUpdateException(string reason, string SQLState, int vendorCode, int[] updateCounts) : base (reason, SQLState, vendorCode)
		{
			this.updateCounts = updateCounts;
		}
		
		/// <summary>
		/// Returns the stored array itself, not a copy; null after the no-argument constructor.
		/// </summary>
		public virtual int[] getUpdateCounts()
		{
			return updateCounts;
		}
	}
}
