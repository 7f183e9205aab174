namespace java.lang {

// Referenced classes of package java.lang:
//            RuntimeException

public class IllegalMonitorStateException : RuntimeException
{

    /// <summary>
    /// Without a message, so the detail text comes only from the base constructor's default.
    /// </summary>
    public IllegalMonitorStateException()
    {
    }

    /// <summary>
    /// Passes the message unchanged to RuntimeException.
    /// </summary>
    public IllegalMonitorStateException(string s) : base(s)
    {
    }
}
}
