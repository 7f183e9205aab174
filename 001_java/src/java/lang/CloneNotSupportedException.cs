using System;

namespace java.lang
{
    /// <summary>
	/// Summary description for CloneNotSupportedException.
	/// </summary>
	[Serializable()]
	public class CloneNotSupportedException:Exception
	{
		/// <summary>
		/// Both constructors forward to Exception, and no cause is recorded.
		/// </summary>
		public CloneNotSupportedException():base()
		{

		}

		public CloneNotSupportedException(System.String s):base(s)
		{
		}
	}
}
