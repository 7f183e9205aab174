/*
 * IOException subtype built either with no message or with a message string.
 */
#region Using Directives



#endregion

namespace java.io
{
	public class UTFDataFormatException : IOException
        // extends IOException
    {
public UTFDataFormatException() : base()
{
}

public UTFDataFormatException(string s) : base(s)
{
}
	}

}
