namespace pritatix.net
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Adds no members to bali.lang.Object.
	/// </summary>
	public class InterfaceAddress : pritatix.lang.Object
    {
    }
}
