/*
 * The shared base of context menu controls: position, tag, keytip, enabled and visible state, API
 * properties and visibility dependencies.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.ContextMenu
{
    public interface IContextMenuControl : ICustomUiElement, ISupportInsertPositionProperty, ISupportTagProperty
        , ISupportKeytipProperty, ISupportEnableProperty, ISupportVisibleProperty, ISupportApiVisibleProperty
        , ISupportApiProperties, ISupportVisibilityDependencies
    {
    }
}
