/*
 * A layout manager interface with no members, which any class can implement.
 */
namespace java.awt
{
    public interface LayoutManager
    {
    }
}
