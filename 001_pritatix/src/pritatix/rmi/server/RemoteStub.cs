namespace pritatix.rmi.server
{
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Abstract; only subclasses can be created, through this protected constructor.
	/// </summary>
	public abstract class RemoteStub : RemoteObject
	{
        protected RemoteStub()
        {
        }
    }
}
