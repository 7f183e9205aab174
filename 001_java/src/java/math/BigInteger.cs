/*
 * Declares a BigInteger type with only a parameterless constructor; it holds no value and offers
 * no arithmetic.
 */
using java.lang;
namespace java.math
{
	public class BigInteger : java.lang.Object
	{
		public BigInteger()
		{
			//do nothing
		}
	}
}
