/*
 * Cloneable, serializable type with an empty constructor and no constraint fields.
 */
namespace java.awt
{
    public class GridBagConstraints : lang.Object, lang.Cloneable.__Interface, io.Serializable
    {
        public GridBagConstraints()
        {
        }
    }
}
