/*
 * Declares a ribbon tab whose Add accepts any ICustomUiElement, so its type does not limit what it
 * holds.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface IRibbonTabControl : ICustomUiElement, ISupportInsertPositionProperty, ISupportVisibleProperty
        , ISupportApiVisibleProperty, ISupportApiProperties
        , ISupportGetVisibleCallback, ISupportKeytipProperty, ISupportLabelProperty
        , ISupportGetLabelCallback
    {
        void Add(ICustomUiElement iControl);
    }
}
