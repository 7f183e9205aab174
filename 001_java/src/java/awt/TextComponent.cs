/*
 * Serializable Component subclass that TextArea extends; it holds no text state.
 */
namespace java.awt
{
    public class TextComponent : Component, io.Serializable
    {
        public TextComponent()
        {
        }
    }
}
