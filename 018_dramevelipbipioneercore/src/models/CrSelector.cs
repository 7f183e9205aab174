/*
 * Wraps a BICS selector and relays its backend events to UI listeners as SelectorChangedEvent.
 * Setting BicsObject unregisters from any previous selector and then registers for STATE_CHANGED,
 * plus VARIABLES_SUBMITTED on the variable processor when the selector has variables. UnRegister
 * removes the same pair of listeners. Release unregisters and, unless the service is kept alive,
 * releases the selector through the data provider's application, so DataProvider must be set
 * before release. RefKey prefers the assigned data provider's key.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.Interfaces;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Defines a single selector in UI for pioneer.
    /// </summary>
    [Serializable]
    public class CrSelector : CrBicsBase, dramevel.ip.bi.@base.@event.IEventListener, IReleasable
    {
        #region EventArgs

        public enum EventType
        {
            SelectorChanged
        }

        public class EventArgs : CoEventArgs
        {
            private EventType mType;
            private CrSelector mCrSelector;
            private dramevel.ip.bi.@base.@event.IEvent mBicsEvent;

            public EventType Type
            {
                get { return this.mType; }
                set { mType = value; }
            }

            public CrSelector CrSelector
            {
                get { return this.mCrSelector; }
                set { mCrSelector = value; }
            }

            public dramevel.ip.bi.@base.@event.IEvent BicsEvent
            {
                get { return this.mBicsEvent; }
                set { mBicsEvent = value; }
            }

            public EventArgs(EventType iType, CrSelector iCrSelector)
            {
                this.mType = iType;
                this.mCrSelector = iCrSelector;
            }

            public EventArgs(EventType iType, CrSelector iCrSelector, dramevel.ip.bi.@base.@event.IEvent iBicsEvent)
            { 
                this.mType = iType;
                this.mCrSelector = iCrSelector;
                this.mBicsEvent = iBicsEvent;
            }
        }
        #endregion

        #region Class Members and Properties
        // Event handling
        [field: NonSerialized]
        public event CommonEventHandler SelectorChangedEvent;

        private ICrDataProvider mDataProvider;
        public ICrDataProvider DataProvider
        {
            get { return mDataProvider; }
            set { mDataProvider = value; }
        }

        // Key of the assigned dataprovider, if any
        public override string RefKey
        {
            // Returns the data provider key when one is assigned, otherwise the key from the base
            // class.
            get
            {
                if (mDataProvider != null)
                {
                    return mDataProvider.Key.StringValue;
                }
                return base.RefKey;
            }
        }

        public ISelector BicsSelector
        {
            get
            {
                // A hard cast: null passes through, but a non-null object that is not an ISelector
                // throws InvalidCastException.
                return (ISelector)BicsObject;                      
            }
        }

        /// <summary>
        /// Attaches this CrSelector to a bics selector object.
        /// Registers for eventListener.
        /// </summary>
        public override object BicsObject
        {
            get
            {
                return base.BicsObject;
            }
            set
            {          
                // Assigning null is ignored, so the current selector and its registrations stay in
                // place.
                if (value != null)
                {                                        
                    ISelector selector = null;

                    if (base.BicsObject != null)
                    {
                        // Unregistering before replacing stops the old selector from calling this
                        // listener after the switch.
                        UnRegister();
                    }

                    base.BicsObject = value;

                    selector = this.BicsSelector;
                    selector.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);

                    
                    // The variable-processor listener is added under the same hasVariables check
                    // that UnRegister uses to remove it.
                    if (selector.hasVariables())
                    {
                        selector.getVariableProcessor().registerEventListener(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLES_SUBMITTED, this);
                    }                       
                }
            }
        }
        #endregion

        #region Class Methods

        /// <summary>
        /// Callback method for events from Gui Layer.
        /// Propagates endusers modfications to lower levels.
        /// </summary>
        public override void onEvent(dramevel.ip.bi.@base.@event.IEvent iEvent)
        {
            // Every incoming event, whether a state change or a variable submission, is reported
            // as SelectorChanged with the raw event attached.
            OnSelectorChanged(new EventArgs(EventType.SelectorChanged, this, iEvent));
        }

        /// <summary>
        /// Modifications on this selector have been made.
        /// </summary>
        protected virtual void OnSelectorChanged(CoEventArgs iArgs)
        {
            // With no subscribers the event is null and nothing is raised.
            if (SelectorChangedEvent != null)
            {
                this.SelectorChangedEvent(iArgs);
            }
        }

        public void Release()
        {
            this.Release(false);
        }

        public void Release(bool keepServiceAlive)
        {
            try
            {
                // Unregistering only happens when the selector is not null.
                if (this.BicsSelector != null)
                {
                    this.UnRegister();
                }
            }
            finally
            {
                // Because this runs in finally, the service is released even if unregistering
                // throws; mDataProvider must be non-null here.
                if (!keepServiceAlive)
                {// Release
                    this.mDataProvider.BicsApplication.releaseService(this.BicsSelector, this.mDataProvider.BicsApplication);
                }
            }
        }

        // Bug 40703007: Check VariableProcessor for this selector.
        public bool IsVariableProcessorSubmitted()
        {
            // True when the selector has no variables; otherwise it reports whether its variable
            // processor has been submitted.
            return (!this.BicsSelector.hasVariables() || this.BicsSelector.getVariableProcessor().isSubmitted());
        }

        private void UnRegister()
        {
            ISelector selector = null;
            // Does nothing when no BICS object is attached.
            if (this.BicsObject != null)
            {
                selector = this.BicsSelector;
                selector.unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
                if (selector.hasVariables())
                {
                    selector.getVariableProcessor().unregisterEventListener(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLES_SUBMITTED, this);
                }
            }
        }
        #endregion
    }
}
