/*
 * An element that adds label, image and tip properties and the show-image and show-label switches.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public interface IContextMenuGalleryItem : ICustomUiElement, ISupportLabelProperty, ISupportImageProperties
        , ISupportTipProperties, ISupportShowImageProperty, ISupportShowLabelProperty
    {
    }
}
