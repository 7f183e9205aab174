/*
 * Serializable TextComponent subclass with only an empty constructor and no members.
 */
namespace java.awt
{
    public class TextArea : TextComponent, io.Serializable
    {
        public TextArea()
        {
        }
    }
}
