namespace java.lang {

// Referenced classes of package java.lang:
//            Error

public class LinkageError : Error
{

    /// <summary>
    /// Without a message; subclasses such as IncompatibleClassChangeError build on this.
    /// </summary>
    public LinkageError()
    {
    }

    /// <summary>
    /// Passes the message unchanged to Error.
    /// </summary>
    public LinkageError(string s) : base(s)
    {
    }
}
}
