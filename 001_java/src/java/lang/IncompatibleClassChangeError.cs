namespace java.lang {

// Referenced classes of package java.lang:
//            LinkageError

public class IncompatibleClassChangeError : LinkageError
{

    /// <summary>
    /// Without a message; it is a LinkageError, so linkage handlers catch it.
    /// </summary>
    public IncompatibleClassChangeError()
    {
    }

    /// <summary>
    /// Passes the message unchanged to LinkageError.
    /// </summary>
    public IncompatibleClassChangeError(string s) : base(s)
    {
    }
}
}
