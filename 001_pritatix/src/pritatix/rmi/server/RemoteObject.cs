namespace pritatix.rmi.server
{
	using System;
	using pritatix.lang;
	using pritatix.io;
	using pritatix.text;

	/// <summary>
	/// Abstract and marked Remote and Serializable; subclasses such as RemoteStub inherit both
	/// markers.
	/// </summary>
	public abstract class RemoteObject : pritatix.lang.Object, Remote, Serializable
	{
		protected RemoteObject() : base()
		{
		}
    }
}
