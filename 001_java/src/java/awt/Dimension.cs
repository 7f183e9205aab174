/*
 * Serializable Dimension2D subclass with only an empty constructor and no fields.
 */
namespace java.awt
{
    public class Dimension : Dimension2D, io.Serializable
    {
        public Dimension()
        {
        }
    }
}
