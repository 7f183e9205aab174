namespace java.net
{
	using System;
    using java.lang;
    using java.text;

	/// <summary>
	/// Adds no members to java.lang.Object.
	/// </summary>
	public class InterfaceAddress : java.lang.Object
    {
    }
}
