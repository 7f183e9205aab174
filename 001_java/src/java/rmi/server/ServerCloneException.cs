/*
 * CloneNotSupportedException subtype that keeps an optional nested exception in detail; getCause
 * returns it, and getMessage appends its text after " - " when it is set.
 */
namespace java.rmi.server
{
	using System;
	using java.lang;
	using java.text;

	public class ServerCloneException : CloneNotSupportedException
	{
			public Throwable  detail;

			public ServerCloneException(string s) : base(s)
			{
			}

			/// <summary>
			/// Only the message reaches the base constructor; the cause is kept solely in detail.
			/// </summary>
			public ServerCloneException(string s, java.lang.Exception ex) : base(s)
			{
				detail = ex;
			}

			public override System.Exception getCause() 
			{
				return detail;
			}

			public override string getMessage() 
			{
				if (detail != null)
				{
					return base.getMessage() + " - " + detail.ToString();
				}
				else
				{
					return base.getMessage();
				}
			}   
	}
}
