/*
 * Serializable LayoutManager implementation with an empty constructor and no members of its own.
 */
namespace java.awt
{
    public class FlowLayout : lang.Object, LayoutManager, io.Serializable
    {
        public FlowLayout()
        {
        }
    }
}
