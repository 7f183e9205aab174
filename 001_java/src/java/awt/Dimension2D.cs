/*
 * Abstract cloneable base for Dimension, with nothing beyond a protected constructor.
 */
namespace java.awt
{
    public abstract class Dimension2D : lang.Object, lang.Cloneable.__Interface
    {
        protected Dimension2D()
        {
        }
    }
}
