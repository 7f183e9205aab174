namespace pritatix.security
{
	/// <summary>
	/// Empty type; it holds no context state.
	/// </summary>
	public sealed class AccessControlContext : pritatix.lang.Object
	{
	}
}
