/*
 * Adds item-height, item-width and size events to the drop-down item events, each raised by a Fire
 * method that takes no arguments.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportGalleryEvents : ISupportDropDownItemEvents, ISupportItemEvents
    {
        event OnGetItemHeightEventHandler OnGetItemHeight;

        void FireGetItemHeightEvent();

        event OnGetItemWidthEventHandler OnGetItemWidth;

        void FireGetItemWidthEvent();

        event OnGetSizeEventHandler OnGetSize;

        void FireGetSizeEvent();
    }
}
