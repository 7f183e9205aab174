/*
 * Checked parse failure that records the input offset where parsing failed.
 */
namespace java.text
{
	using java.lang;

	public class ParseException : Exception
	{
		private int errorOffset;

		public ParseException(string s, int errorOffset) : base (s)
		{
			this.errorOffset = errorOffset;
		}

		public virtual int getErrorOffset()
		{
			return errorOffset;
		}
	}
}
