/*
 * Relays state-change events from a table design manager and its legacy query view as events
 * raised from this handler. The constructor registers for STATE_CHANGED on both sources. onEvent
 * filters and retypes each event that arrives before raising it again, and the handler uses the
 * query view's session anchor as its own.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.@base.@event.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.queryview
{
    [Implements(new string[] { "dramevel.ip.bi.base.event.IEventListener" })]
    public class TdEventHandler : EventSource
    , IEventListener
    {
        internal TableDesignManager tdm;

        [LineNumberTable(new byte[] { 159, 160, 104, 103, 113, 118 }), MethodImpl(MethodImplOptions.NoInlining)]
        public TdEventHandler(TableDesignManager tdm)
        {
            this.tdm = tdm;
            this.tdm.registerEventListener(ISelector.STATE_CHANGED, this);
            this.tdm.getLegacyQueryView().registerEventListener(ISelector.STATE_CHANGED, this);
        }

        [LineNumberTable(26), MethodImpl(MethodImplOptions.NoInlining)]
        public override ISessionAnchor getSessionAnchor()
        {
            return tdm.getLegacyQueryView().getSessionAnchor();
        }

        [LineNumberTable(new byte[]
        {
            159, 173, 103, 112, 166, 117, 117, 113, 
            101, 173
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void onEvent(IEvent @event)
        {
            EventType type = @event.getType();
            // Only the type used for re-raising is changed; the checks below still test the
            // original event type.
            if (@event.getType() == TableDesignEventTypes.GRID_CHANGED)
            {
                type = ISelector.STATE_CHANGED;
            }
            // Events whose original type does not descend from STATE_CHANGED are dropped, so
            // GRID_CHANGED is relayed only if it descends from STATE_CHANGED itself.
            if (!@event.getType().isDescendant(ISelector.STATE_CHANGED))
            {
                return;
            }
            // Descendants of TALBE_DESIGN_STATE_CHANGED are relayed as RESULT_SET_CHANGED instead
            // of their own type.
            if (@event.getType().isDescendant(TableDesignEventTypes.TALBE_DESIGN_STATE_CHANGED))
            {
                raiseEvent(new Event(EventTypes.RESULT_SET_CHANGED, this));
                return;
            }
            raiseEvent(new Event(type, this));
        }
    }
}
