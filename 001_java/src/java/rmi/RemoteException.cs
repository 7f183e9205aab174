/*
 * IOException subtype that can carry a nested exception in the public detail field; getCause
 * returns that field and getMessage appends its text.
 */
namespace java.rmi
{
	using System;
	using java.io;

    using java.lang;
    using java.text;

	public class RemoteException : IOException
    {
		public java.lang.Throwable  detail;

        public  RemoteException() 
        {
        }

        public  RemoteException(string s) : base(s)
        {
        }

        /// <summary>
        /// Passes only the message to the base and keeps the cause in detail; ServerError instead
        /// assigns detail itself.
        /// </summary>
        public  RemoteException(string s, java.lang.Exception ex) : base(s)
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
                // For example, a message "call failed" with a detail X gives "call failed - "
                // followed by X.ToString().
                return base.getMessage() + " - " + detail.ToString();
            }
            else
            {
                return base.getMessage();
            }
        }   
    }
}
