/*
 * Exception type whose public length field starts at -1 and whose eof field starts at true.
 */
#region Using Directives



#endregion

namespace java.io
{
	public class OptionalDataException : ObjectStreamException
	// extends ObjectStreamException
	{
public int length = -1;
public bool eof = true;

public OptionalDataException() : base()
{
}
	}
}
