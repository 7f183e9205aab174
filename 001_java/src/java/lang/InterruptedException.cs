namespace java.lang {

// Referenced classes of package java.lang:
//            Exception

public class InterruptedException : Exception
{

    /// <summary>
    /// Derives from Exception rather than RuntimeException, so it is not a runtime exception.
    /// </summary>
    public InterruptedException()
    {
    }

    /// <summary>
    /// Passes the message unchanged to Exception.
    /// </summary>
    public InterruptedException(string s) : base(s)
    {
    }
}
}
