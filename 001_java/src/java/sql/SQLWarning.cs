namespace java.sql
{
	/// <summary>
	/// Keeps its own warning chain, separate from the exception chain of the base SQLException,
	/// which answers for the SQLState and vendor code.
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
		
		public SQLWarning(string reason, string SQLState):base(reason, SQLState)
		{
			this.SQLState = SQLState;
			vendorCode  = 0;
		}
		
		public SQLWarning(string reason, string SQLState, int vendorCode):base(reason, SQLState, vendorCode)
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
