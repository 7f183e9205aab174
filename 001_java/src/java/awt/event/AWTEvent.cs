/*
 * Abstract event base that passes only the source to EventObject; the id is not kept.
 */
using java.awt.@event;
using java.util;

namespace java.awt.@event
{
    public abstract class AWTEvent : util.EventObject
    {
        public AWTEvent(object source, int id) : base(source)
        {
        }
    }
}
