/*
 * Declares a SocketImpl factory interface and an empty SocketOptions interface.
 */
namespace java.net
{
	public interface SocketImplFactory
	{
		SocketImpl createSocketImpl();
	}
	public interface SocketOptions
	{
	}
}
