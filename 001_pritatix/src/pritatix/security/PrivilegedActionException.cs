namespace pritatix.security
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Wraps one exception; getCause and getException both return it, and ToString appends it after
	/// " - " when it is present.
	/// </summary>
	public class PrivilegedActionException : pritatix.lang.Exception
	{
        private pritatix.lang.Exception ex;

        public PrivilegedActionException(pritatix.lang.Exception ex) : base()
        {
            this.ex = ex;
        }

        public override System.Exception getCause()
        {
            return ex;
        }

        public virtual pritatix.lang.Exception getException() 
        {
            return ex;
        }

        public override string ToString()
        {
            if (ex != null)
            {
                return base.ToString() + " - " + ex.ToString();
            }
            else
            {
                return base.ToString();
            }
        }
    }
}
