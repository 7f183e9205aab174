/*
 * Exception carrying an SQLState and vendor code alongside its message, plus a singly linked chain
 * of further exceptions that setNextException appends to.
 */
using System;
namespace java.sql
{
	
	public class SQLException:java.lang.Exception
	{
		private int vendorCode;
		private SQLException nextException;
		private string SQLState;
		
		public SQLException():base()
		{
			SQLState = null;
			vendorCode  = 0;
		}
		
		public SQLException(string reason):base(reason)
		{
			SQLState = null;
			vendorCode  = 0;
		}
		
		public SQLException(string reason, string SQLState):base(reason)
		{
			this.SQLState = SQLState;
			vendorCode  = 0;
		}
		
		public SQLException(string reason, string SQLState, int vendorCode):base(reason)
		{
			this.SQLState = SQLState;
			this.vendorCode = vendorCode;
		}
		
		public virtual int getErrorCode()
		{
			return vendorCode;
		}
		
		public virtual SQLException getNextException()
		{
			return nextException;
		}
		
		public virtual string getSQLState()
		{
			return SQLState;
		}
		
		/// <summary>
		/// Walks to the chain's tail and links ex there, so A.setNextException(B) then
		/// A.setNextException(C) yields A, B, C in order; cost grows with chain length.
		/// </summary>
		public virtual void  setNextException(SQLException ex)
		{
			SQLException current = this;
			
			while (current.nextException != null)
				current = current.nextException;
			
			current.nextException = ex;
		}
	}
}
