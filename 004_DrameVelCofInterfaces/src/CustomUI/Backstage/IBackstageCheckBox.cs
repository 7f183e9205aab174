/*
 * Composes a backstage check box from shared property interfaces plus a pressed property and a
 * pressed action event, without image or callback interfaces; it adds no members.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.Backstage
{
    public interface IBackstageCheckBox : IBackstageControl, ISupportInsertPositionProperty, ISupportEnableProperty
        , ISupportVisibleProperty, ISupportApiVisibleProperty, ISupportApiProperties, ISupportLabelProperty
        , ISupportKeytipProperty, ISupportTipProperties, ISupportTagProperty, ISupportDescriptionProperty
        , ISupportPressedProperty, ISupportOnPressedActionEvent
    {
    }
}
