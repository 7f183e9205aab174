/*
 * A serializable font type with only a no-argument constructor.
 */
using java.io;

namespace java.awt
{
    public class Font : lang.Object, io.Serializable
    {
        public Font()
        {
        }
    }
}
