namespace java.sql
{
	/// <summary>
	/// Keeps its own SQLState, vendor code and warning chain, separate from the ones in the base
	/// SQLException.
	/// </summary>
	public class SQLWarning:SQLException
	{
		private int vendorCode;
		private string SQLState;
		private SQLWarning nextWarning;
		
		public SQLWarning():base()
		{
			SQLState = null;
			vendorCode  = 0;
		}
		
		public SQLWarning(string reason):base(reason)
		{
			SQLState = null;
			vendorCode  = 0;
		}
		
		public SQLWarning(string reason, string SQLState):base(reason)
		{
			this.SQLState = SQLState;
			vendorCode  = 0;
		}
		
		/// <summary>
		/// Only the reason reaches the base class, so the base getSQLState and getErrorCode return
		/// null and 0.
		/// </summary>
		public SQLWarning(string reason, string SQLState, int vendorCode):base(reason)
		{
			this.SQLState = SQLState;
			this.vendorCode = vendorCode;
		}
		
		public virtual SQLWarning getNextWarning()
		{
			return nextWarning;
		}
		
		/// <summary>
		/// Appends w at the end of the warning chain and leaves the exception chain untouched.
		/// </summary>
		public virtual void  setNextWarning(SQLWarning w)
		{
			SQLWarning current = this;
			
			while (current.nextWarning != null)
				current = current.nextWarning;
			
			current.nextWarning = w;
		}
	}
}
