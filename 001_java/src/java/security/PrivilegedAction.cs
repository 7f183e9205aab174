/*
 * Declares an interface whose single run method returns an object.
 */
namespace java.security
{
    public interface PrivilegedAction
    {
        object run();
    }
}
