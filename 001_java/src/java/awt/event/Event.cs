/*
 * Serializable event type with only an empty public constructor and no members.
 */
namespace java.awt.@event
{
    public class Event : lang.Object, io.Serializable
    {
        public Event()
        {
        }
    }
}
