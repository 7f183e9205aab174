/*
 * Declares compareTo, which orders an object against another one.
 */
namespace java.lang
{
    public interface Comparable
    {
        int compareTo(object o);
    }
}
