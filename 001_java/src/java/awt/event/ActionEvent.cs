using java.util;

namespace java.awt.@event
{
    /// <summary>
    /// Derives from AWTEvent, so it is also a util.EventObject carrying the source.
    /// </summary>
    public class ActionEvent : AWTEvent
    {
        /**
   * Initializes a new ActionEvent object.
   *
   * @param source         The Object that originated the event
   * @param id             An int that identifies the event type. For
   *                       information on allowable values, see the class
   *                       description for {@link ActionEvent}.
   * @param command        A String that may specify a command (possibly one
   *                       of several) associated with the event
   * @param modifiers      The modifier keys down during event (e.g. shift,
   *                       ctrl, alt, meta).
   *                       Either extended _DOWN_MASK or old _MASK modifiers
   *                       should be used, but both models should not be mixed
   *                       in one event. Use of the extended modifiers is
   *                       preferred.
   */

        public ActionEvent(object source, int id, string command, long when, int modifiers) : base(source, id)
        {
        }
    }
}
