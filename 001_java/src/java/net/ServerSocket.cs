/*
 * Holds no state, and Dispose is empty, so disposing it or wrapping it in a using block releases
 * nothing.
 */
namespace java.net
{
	using System;
    using java.io;
    using java.lang;
    using java.text;
    using java.nio.channels;

	public class ServerSocket : java.lang.Object, IDisposable
    {
        public ServerSocket()
        { }

        public void Dispose() {
        }
    }
}
