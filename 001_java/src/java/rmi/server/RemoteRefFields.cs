namespace java.rmi.server
{
    using java.lang;
    using java.text;

	/// <summary>
	/// Holds a single public string constant, packagePrefix, and no instance state.
	/// </summary>
	public class RemoteRefFields
    {
        public const string packagePrefix = "s";

        public RemoteRefFields()
        {
        }
    }
}
