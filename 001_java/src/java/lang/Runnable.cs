/*
 * Declares a single run method, a unit of work that a caller can execute.
 */
namespace java.lang
{
    public interface Runnable
    {
        void run();
    }
}
