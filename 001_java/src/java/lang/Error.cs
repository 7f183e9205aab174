/*
 * Java Error base type: each constructor forwards its message and cause to Throwable unchanged,
 * and the static @class property looks the Class up by name on every access.
 */
using System;

namespace java.lang
{
    /// <summary>
	/// Summary description for Error.
	/// </summary>
	[Serializable()]
	public class Error : Throwable
	{
        public static Class @class
        {
            get
            {
                return Class.forName(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Error");
            }
        }

		public Error()
		{
		}

		public Error(System.String message):base(message) 
		{
		}
	
		public Error(System.String message,Throwable cause) 
			: base(message,cause)
		{
		}
	
		public Error(Throwable cause):base(cause)
		{
		}
	}
}
