/*
 * Composes a backstage button from property interfaces for its position, state, look, label, tips,
 * tag and description, a button action event, and callback interfaces for enabled state, label,
 * screen tip and visibility; it adds no members.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.Backstage
{
    public interface IBackstageButton : IBackstageControl, ISupportInsertPositionProperty, ISupportEnableProperty
        , ISupportVisibleProperty, ISupportApiVisibleProperty, ISupportApiProperties, ISupportImageProperties
        , ISupportLabelProperty, ISupportKeytipProperty, ISupportTipProperties, ISupportIsDefinitiveProperty
        , ISupportTagProperty, ISupportDescriptionProperty, ISupportOnButtonActionEvent, ISupportGetEnabledCallback
        , ISupportGetLabelCallback, ISupportGetScreenTipCallback, ISupportGetVisibleCallback
    {
    }
}
