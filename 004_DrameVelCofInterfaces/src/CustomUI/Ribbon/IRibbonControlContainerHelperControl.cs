/*
 * A ribbon container that can be cleared, also takes menu separators, and carries IgnoreSize and
 * an index-changed event.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface IRibbonControlContainerHelperControl : ICustomUiElement, IRibbonControlContainer
        , ISupportIgnoreSizeProperty, ISupportOnIndexChangedActionEvent
    {
        void ClearControls();

        void AddControl(IRibbonMenuSeparatorControl iControl);
    }
}
