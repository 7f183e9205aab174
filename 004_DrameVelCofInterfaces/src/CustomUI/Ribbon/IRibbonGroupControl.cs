/*
 * Declares a ribbon group: a container for the ten IRibbonControlContainer kinds, with label,
 * image, visibility and enabled settings and an AutoScale flag.
 */
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;

namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface IRibbonGroupControl : ICustomUiElement, IRibbonControlContainer, ISupportInsertPositionProperty
        , ISupportVisibleProperty, ISupportApiVisibleProperty, ISupportApiProperties, ISupportGetVisibleCallback
        , ISupportEnableProperty, ISupportKeytipProperty, ISupportLabelProperty, ISupportImageProperties
        , ISupportShowImageProperty, ISupportShowLabelProperty
    {
        bool AutoScale { get; set; }
    }
}
