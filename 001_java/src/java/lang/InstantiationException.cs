namespace java.lang {

// Referenced classes of package java.lang:
//            Exception

public class InstantiationException : Exception
{

    /// <summary>
    /// Derives from Exception rather than RuntimeException, so it is not a runtime exception.
    /// </summary>
    public InstantiationException()
    {
    }

    /// <summary>
    /// Passes the message unchanged to Exception.
    /// </summary>
    public InstantiationException(string s) : base(s)
    {
    }
}
}
