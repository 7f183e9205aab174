/*
 * Abstract serializable base of Button, Label and TextComponent; it holds no state.
 */
namespace java.awt
{
    public abstract class Component : lang.Object, io.Serializable
    {
        protected Component()
        {
        }
    }
}
