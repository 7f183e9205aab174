/*
 * Adds selected-item events to the item events, one by id and one by index, each raised through
 * its own Fire method.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportDropDownItemEvents : ISupportItemEvents
    {
        event OnGetSelectedItemIdEventHandler OnGetSelectedItemId;

        void FireGetSelectedItemIdEvent();

        event OnGetSelectedIndexEventHandler OnGetSelectedItemIndex;

        void FireGetSelectedIndexEvent();
    }
}
