/*
 * Declares Remote, an interface with no members to implement.
 */
namespace java.rmi
{
    public interface Remote
    {
    }
}
