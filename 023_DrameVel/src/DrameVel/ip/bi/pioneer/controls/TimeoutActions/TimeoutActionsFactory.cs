/*
 * Builds timeout actions by type: each requested type picks a builder, a TimeoutActionCreator runs
 * it and hands back the action, which is optionally started. The list overloads repeat the
 * single-action path in argument order and differ only in whether each action is started.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.TimeoutActions;
using dramevel.ip.bi.pioneer.core.TimeoutActions.Builder;
using dramevel.ip.bi.pioneer.controls.TimeoutActions.Builders;

namespace dramevel.ip.bi.pioneer.controls.TimeoutActions
{
    public sealed class TimeoutActionsFactory : ITimeoutActionsFactory
    {
        private readonly CrModelApplication _modelApplication;
       
        public TimeoutActionsFactory(CrModelApplication modelApplication)
        {
            _modelApplication = modelApplication ?? throw new ArgumentNullException("modelApplication");
        }

        public TimeoutAction CreateTimeoutAction(TimeoutActionBuilderTypes builderType, bool startAction = false)
        {
            ITimeoutActionBuilder actionBuilder;
            // SetPlanQueriesToDisplayMode is the only mapped type; any other value throws
            // ArgumentException before anything is built.
            switch (builderType)
            {
                case TimeoutActionBuilderTypes.SetPlanQueriesToDisplayMode:
                    actionBuilder = new SetPlanQueriesToDisplayModeBuilder(_modelApplication);
                    break;
                default:
                    throw new ArgumentException(string.Format("TimeoutActionBuilder '{0}' not present in dictionary!", builderType));
            }

            var actionCreator = new TimeoutActionCreator(actionBuilder);
            // The creator is used in two steps: it builds first, and the built action is read
            // afterwards.
            actionCreator.CreateTimeOutAction();
            var tTimeoutAction = actionCreator.GetTimeOutAction();

            if (startAction)
            {
                // The null-conditional skips Start when the creator yields null, and that null is
                // still returned and added to lists.
                tTimeoutAction?.Start();
            }
            
            return tTimeoutAction;
        }

        private List<TimeoutAction> CreateTimeoutActions(bool startActions, params TimeoutActionBuilderTypes[] builderTypes)
        {
            var tTimeoutActions = new List<TimeoutAction>();
            // Duplicate types yield separate actions and an empty array yields an empty list; if
            // one type throws, no list is returned, though actions created before it, already
            // started under CreateAndStartTimeoutActions, are not undone.
            foreach (var tBuilderType in builderTypes)
            {
                var tTimeoutAction = CreateTimeoutAction(tBuilderType, startActions);
                tTimeoutActions.Add(tTimeoutAction);
            }

            return tTimeoutActions;
        }

        public List<TimeoutAction> CreateTimeoutActions(params TimeoutActionBuilderTypes[] builderTypes)
        {
            return CreateTimeoutActions(false, builderTypes);
        }

        public List<TimeoutAction> CreateAndStartTimeoutActions(params TimeoutActionBuilderTypes[] builderTypes)
        {
            return CreateTimeoutActions(true, builderTypes);
        }
    }
}
