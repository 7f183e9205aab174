using pritatix.lang;
namespace pritatix.math
{
	/// <summary>
	/// Holds no state of its own; the constructor does nothing.
	/// </summary>
	public class MathContext : pritatix.lang.Object
	{
		public MathContext()
		{
			//do nothing
		}
	}
}
