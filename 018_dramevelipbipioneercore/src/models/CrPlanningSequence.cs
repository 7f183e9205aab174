/*
 * Wraps a backend planning sequence object and forwards its variable-value changes as this
 * object's own SequenceChangedEvent. The owning usage supplies the reference key, the readiness
 * checks used by IsExecutable and the application check that gates Execute. Assigning a non-null
 * BicsObject first unregisters from the current variable processor and then registers with the new
 * sequence's processor. Release unregisters, hands the object back to its application and clears
 * it, so a released instance stops forwarding events.
 */
using System;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    [Serializable]
    public class CrPlanningSequence : CrPlanningObject, IEventListener
    {
        /// <summary>
        /// The owning usage. When it is null, RefKey falls back to the base key, but IsExecutable
        /// and Execute use it without a null check.
        /// </summary>
        public CrPlanningSequenceUsage PlanningSequenceUsage { get; }

        /// <summary>
        /// Set only after Execute has actually called execute on the backend sequence, whatever
        /// that call returned. CrPlanningSequenceUsage.SetVariables reads it to decide whether to
        /// save current input values first.
        /// </summary>
        public bool WasExecuted { get; private set; }

        public override string RefKey
        {
            get
            {
                if (this.PlanningSequenceUsage == null)
                {
                    return base.RefKey;
                }
                return this.PlanningSequenceUsage.Key.StringValue;
            }
        }

        public IPlanningSequence BicsPlanningSequence => (IPlanningSequence)this.BicsObject;

        public override object BicsObject
        {
            get => base.BicsObject;
            // A null value is ignored here, so this setter never clears the object. Release clears
            // it through the base property instead.
            set
            {
                if (value != null)
                {
                    if (BicsObject != null)
                    {
                        // Unregistering before the value is replaced keeps the listener from
                        // staying attached to the previous sequence's variable processor.
                        // Otherwise that processor would keep raising events for an object that is
                        // no longer wrapped.
                        UnRegister();
                    }

                    base.BicsObject = value;
                    // Registration comes after the base value is set because BicsPlanningSequence
                    // casts that new value. If the processor is null, no events are forwarded.
                    BicsPlanningSequence.getVariableProcessor()
                        ?.registerEventListener(IVariableProcessor.VARIABLE_VALUE_CHANGE, this);
                }
            }
        }

        public CrPlanningSequence(
            CrPlanningSequenceUsage planningSequenceUsage, IPlanningSequence bicsPlanningSequence)
        {
            this.PlanningSequenceUsage = planningSequenceUsage;
            this.BicsObject = bicsPlanningSequence;
        }

        public override bool CheckValid() { return this.BicsPlanningSequence != null; }

        public bool IsExecutable()
        {
            // All four conditions must hold: the usage has a planning object, it has object info,
            // that info's system counts as a planning system, and the application has a planning
            // data area.
            var executable = this.PlanningSequenceUsage.IsPlanningSequenceReady()
                             && this.PlanningSequenceUsage.ObjectInfo != null
                             && this.PlanningSequenceUsage.ModelApplication.IsPlanningSystemInfo(
                                 this.PlanningSequenceUsage.ObjectInfo.SystemInfo, false)
                             && !this.PlanningSequenceUsage.ModelApplication.IsPlanningDataAreaNull();

            return executable;
        }

        public override bool Execute()
        {
            var executed = false;
            var crPlanningSequenceUsage = this.PlanningSequenceUsage;
            // If this application check fails, nothing is called on the backend, WasExecuted stays
            // unchanged and the method returns false.
            if (crPlanningSequenceUsage.ModelApplication.CheckPlanningObjectExecution(crPlanningSequenceUsage.ObjectInfo, true))
            {
                var iPlanningSequence = this.BicsPlanningSequence;
                if (iPlanningSequence == null)
                {
                    return false;
                }

                if (!iPlanningSequence.executable())
                {
                    return false;
                }

                executed = iPlanningSequence.execute();
                this.WasExecuted = true;
            }

            return executed;
        }

        public override void Release()
        {
            if (this.BicsPlanningSequence != null)
            {
                // Unregistering first detaches the listener while the variable processor can still
                // be reached through BicsPlanningSequence.
                UnRegister();
                BicsPlanningSequence.getApplication().releaseService(BicsPlanningSequence, BicsPlanningSequence.getApplication());
                base.BicsObject = null;
            }
        }

        public void UnRegister()
        {
            if (this.BicsObject != null)
            {
                BicsPlanningSequence.getVariableProcessor()
                    ?.unregisterEventListener(IVariableProcessor.VARIABLE_VALUE_CHANGE, this);
            }
        }

        #region event mechanism

        /// <summary>
        /// The backing field is not serialized, so a deserialized instance starts with no
        /// subscribers.
        /// </summary>
        [field: NonSerialized]
        public event CommonEventHandler SequenceChangedEvent;

        public class EventArgs : CoEventArgs
        {
            public EventType Type { get; set; }
            public CrPlanningSequence PlanningSequence { get; set; }

            public EventArgs(EventType type, CrPlanningSequence planningSequence)
            {
                this.Type = type;
                this.PlanningSequence = planningSequence;
            }
        }

        public enum EventType
        {
            SequenceVariableValueChangedEvent
        }

        protected virtual void OnSequenceChanged(CoEventArgs eventArgs)
        {
            // Copying the delegate to a local before the null check means a handler removed
            // between the check and the call cannot cause a null reference.
            var stateChanged = this.SequenceChangedEvent;
            if (stateChanged != null)
            {
                stateChanged.Invoke(eventArgs);
            }
        }

        void IEventListener.onEvent(IEvent ev)
        {
            // Every event from the variable processor becomes a SequenceVariableValueChangedEvent
            // carrying this sequence. The usage's EhSequenceChanged passes it on to its own
            // model-changed handling.
            this.OnSequenceChanged(new EventArgs(EventType.SequenceVariableValueChangedEvent, this));
        }

        #endregion
    }
}
