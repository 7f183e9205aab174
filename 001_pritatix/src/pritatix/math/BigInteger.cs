using pritatix.lang;
namespace pritatix.math
{
	/// <summary>
	/// Holds no state of its own; the constructor does nothing.
	/// </summary>
	public class BigInteger : pritatix.lang.Object
	{
		public BigInteger()
		{
			//do nothing
		}
	}
}
