#region Using Directives



#endregion

namespace java.io
{
	public class StreamCorruptedException : ObjectStreamException
        // extends ObjectStreamException
    {
/// <summary>
/// Exception type with a no-message constructor and a constructor that takes a reason string.
/// </summary>
public StreamCorruptedException() : base()
{
}

public StreamCorruptedException(string reason) : base(reason)
{
}
	}
}
