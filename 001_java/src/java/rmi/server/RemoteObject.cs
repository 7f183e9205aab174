namespace java.rmi.server
{
	using System;
	using java.lang;
	using java.io;
	using java.text;

	/// <summary>
	/// Abstract Remote and Serializable base whose protected constructor lets only subclasses, such
	/// as RemoteStub, create instances.
	/// </summary>
	public abstract class RemoteObject : java.lang.Object, Remote, Serializable
	{
		protected RemoteObject() : base()
		{
		}
    }
}
