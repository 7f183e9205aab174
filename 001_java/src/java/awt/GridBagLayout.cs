/*
 * Serializable LayoutManager with only an empty constructor; it holds no layout state.
 */
namespace java.awt
{
    public class GridBagLayout : lang.Object, io.Serializable, LayoutManager
    {
        public GridBagLayout()
        {
        }
    }
}
