/*
 * Serializable type with only an empty public constructor and no fields.
 */
namespace java.naming.directory
{
    public class SearchControls : lang.Object, io.Serializable
    {
        public SearchControls()
        {

        }
    }
}
