namespace pritatix.net
{
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Does not derive from bali.lang.Object, so base() here is System.Object.
	/// </summary>
	public class Proxy
	{
        public Proxy() : base()
		{
        }
    }
}
