namespace java.lang {

// Referenced classes of package java.lang:
//            RuntimeException

public class IllegalStateException : RuntimeException
{

    /// <summary>
    /// Without a message; the base constructor supplies any default.
    /// </summary>
    public IllegalStateException()
    {
    }

    /// <summary>
    /// Passes the message unchanged to RuntimeException.
    /// </summary>
    public IllegalStateException(string s) : base(s)
    {
    }

    /// <summary>
    /// Carries the cause, and the cause's text as its message.
    /// </summary>
    public IllegalStateException(Throwable cause) : base(cause)
    {
    }
}
}
