/*
 * IOException subtype whose only constructor takes a description string.
 */
#region Using Directives



#endregion

namespace java.io
{
    public class SyncFailedException : IOException
    {
		public SyncFailedException(string desc) 
		 : base (desc)
		{
		}
	}
}
