namespace java.lang {

// Referenced classes of package java.lang:
//            RuntimeException

public class IndexOutOfBoundsException : RuntimeException
{

    /// <summary>
    /// Without a message; the base constructor supplies any default.
    /// </summary>
    public IndexOutOfBoundsException()
    {
    }

    /// <summary>
    /// Passes the message unchanged to RuntimeException.
    /// </summary>
    public IndexOutOfBoundsException(string s) : base(s)
    {
    }
}
}
