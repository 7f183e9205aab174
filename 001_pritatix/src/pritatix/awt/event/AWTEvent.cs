using pritatix.awt.@event;
using pritatix.util;

namespace pritatix.awt.@event
{
    /// <summary>
    /// Passes only the source on to EventObject; concrete events derive from it.
    /// </summary>
    public abstract class AWTEvent : util.EventObject
    {
        public AWTEvent(object source, int id) : base(source)
        {
        }
    }
}
