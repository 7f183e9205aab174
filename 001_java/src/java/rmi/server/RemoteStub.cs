namespace java.rmi.server
{
    using java.lang;
    using java.text;

	/// <summary>
	/// Abstract RemoteObject subtype with only a protected constructor and no members of its own.
	/// </summary>
	public abstract class RemoteStub : RemoteObject
	{
        protected RemoteStub()
        {
        }
    }
}
