namespace pritatix.net
{
	using System;
    using pritatix.io;
    using pritatix.lang;
    using pritatix.text;
    using pritatix.nio.channels;

	/// <summary>
	/// Holds no resources; Dispose has an empty body.
	/// </summary>
	public class ServerSocket : pritatix.lang.Object, IDisposable
    {
        public ServerSocket()
        { }

        public void Dispose() {
        }
    }
}
