/*
 * Describes a task pane control that is initialized with a command context and receives
 * context-changed and processing-finished notifications.
 */
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.controls.UIFramework
{
    public interface ICnTaskpaneControl
    {
        void Init(CoCommandContext commandContext);

        void ContextChanged(object sender, CoContextChangedEventArgs eventArgs);

        void ProcessingFinished(object sender, CoProcessingFinishedEventArgs eventArgs);
    }
}
