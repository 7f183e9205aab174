/*
 * IOException subtype with an optional message handed to the base.
 */
namespace java.net
{
    using java.lang;
    using java.text;

	using java.io;

	public class ProtocolException : IOException
    {
      public ProtocolException() 
        {
        }

      public ProtocolException(string msg) : base(msg)
        {
        }

    }
}
