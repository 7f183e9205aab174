/*
 * Declares a serializable Component subclass with only a no-argument constructor and no members.
 */
namespace java.awt
{
    public class Button : Component, io.Serializable
    {
        public Button()
        {
        }
    }
}
