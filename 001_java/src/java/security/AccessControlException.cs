/*
 * Security exception that can carry the permission involved; getPermission returns null when the
 * one-argument constructor was used.
 */
using java.lang;

namespace java.security
{
	public class AccessControlException : SecurityException
	{
		private Permission p;
	    public AccessControlException(string s) : base(s) {
	    }

	    public AccessControlException(string s, Permission p) : base(s){
	        this.p = p;
	    }

		public virtual Permission getPermission()
		{
			return p;
		}
	}
}
