/*
 * An index-changed event raised with both the selected id and the selected index.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportOnIndexChangedActionEvent
    {
        event IndexChangedActionEventHandler OnIndexChangedAction;

        void FireActionEvent(string iSelectedId, int iSelectedIndex);
    }
}
