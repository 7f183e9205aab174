/*
 * Lets an object hand out a java.util.Iterator over its elements.
 */
namespace java.lang
{
    public interface Iterable
    {
        java.util.Iterator iterator();
    }
}
