/*
 * Composes a task of a backstage task group category from property interfaces, image and
 * definitive among them, and a button action event; it extends the base element rather than the
 * backstage control.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.Backstage
{
    public interface IBackstageTaskGroupCategoryTask : ICustomUiElement, ISupportInsertPositionProperty, ISupportLabelProperty
        , ISupportEnableProperty, ISupportImageProperties, ISupportVisibleProperty, ISupportApiVisibleProperty
        , ISupportApiProperties, ISupportDescriptionProperty, ISupportKeytipProperty, ISupportIsDefinitiveProperty
        , ISupportTagProperty, ISupportOnButtonActionEvent
    {
    }
}
