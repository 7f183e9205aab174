namespace java.net
{
    using java.lang;
    using java.text;

	/// <summary>
	/// Does not derive from java.lang.Object, so base() here is System.Object.
	/// </summary>
	public class Proxy
	{
        public Proxy() : base()
		{
        }
    }
}
