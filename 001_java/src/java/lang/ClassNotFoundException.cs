/*
 * Java ClassNotFoundException: the base Exception gets no cause, while the two-argument
 * constructor keeps its cause in a separate field that both getCause and getException return.
 */
using System;

namespace java.lang
{
    /// <summary>
	/// Summary description for ClassNotFoundException.
	/// </summary>
	[Serializable()]
	public class ClassNotFoundException : Exception
	{
		private System.Exception cause;
		
		public ClassNotFoundException()
			:base((Throwable)null)
		{
			
		}

		public ClassNotFoundException(string s)
			:base(s, (Throwable)null)
		{
		}
	
		public ClassNotFoundException(string s,Throwable ex)
			:base(s, (Throwable)null)
		{
			cause = ex;
		}

		public override System.Exception getCause()
		{
			return cause;
		}
		
		public virtual System.Exception getException()
		{
			return cause;
		}
	}
}
