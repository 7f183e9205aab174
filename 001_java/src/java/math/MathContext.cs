/*
 * Declares a MathContext type with only a parameterless constructor; it holds no precision or
 * rounding settings.
 */
using java.lang;
namespace java.math
{
	public class MathContext : java.lang.Object
	{
		public MathContext()
		{
			//do nothing
		}
	}
}
