/*
 * Creates TimeoutAction objects from builder type values. startAction defaults to false, and the
 * list methods take any number of types, including none.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.TimeoutActions.Builder;

namespace dramevel.ip.bi.pioneer.core.TimeoutActions {
    public interface ITimeoutActionsFactory {
        TimeoutAction CreateTimeoutAction(TimeoutActionBuilderTypes builderType, bool startAction = false);
        List<TimeoutAction> CreateTimeoutActions(params TimeoutActionBuilderTypes[] builderTypes);
        /// <summary>
        /// The Start variant of CreateTimeoutActions, taking the same params array.
        /// </summary>
        List<TimeoutAction> CreateAndStartTimeoutActions(params TimeoutActionBuilderTypes[] builderTypes);
    }
}
