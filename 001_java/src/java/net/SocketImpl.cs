/*
 * Abstract socket base: subclasses implement getOption and setOption, which identify each option
 * by an int.
 */
namespace java.net
{
    using java.lang;
    using java.text;

	public abstract class SocketImpl : Object, SocketOptions
	{
        public abstract object getOption(int i);
        public abstract void setOption(int i, object obj);
    }
}
