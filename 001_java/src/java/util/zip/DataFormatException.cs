namespace java.util.zip
{

	/// <summary>
	/// Signals that a data format error has occurred.
	/// </summary>
	public class DataFormatException:java.lang.Exception
	{
		/// <summary>
		/// Constructs a DataFormatException with no detail message.
		/// </summary>
		public DataFormatException():base()
		{
		}
		
		/// <summary>
		/// Constructs a DataFormatException with the specified
		/// detail message. A detail message is a String that describes
		/// this particular exception.
		/// 
		/// @param s the String containing a detail message
		/// </summary>
		public DataFormatException(System.String s):base(s)
		{
		}
	}
}
