/*
 * Cloneable, serializable type with an empty constructor and no inset fields.
 */
namespace java.awt
{
    public class Insets : lang.Object, lang.Cloneable.__Interface, io.Serializable
    {
        public Insets()
        {
        }
    }
}
