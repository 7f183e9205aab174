/*
 * IOException subtype built either with no message or with a message string naming the problem.
 */
#region Using Directives



#endregion

namespace java.io
{
	public class UnsupportedEncodingException : IOException
        // extends IOException
    {
public UnsupportedEncodingException() : base()
{
}

public UnsupportedEncodingException(string s) : base(s)
{
}
	}

}
