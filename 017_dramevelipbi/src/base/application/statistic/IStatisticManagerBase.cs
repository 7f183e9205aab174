/*
 * Extends IStatisticManager with the operations that record statistic events. Events are started
 * by event type, or as profiling events by name, and then ended. hasEventsForFlush and flushEvents
 * let a caller check for recorded events and collect them as an array. Two predefined profiling
 * event types are created as static fields and mirrored in __Fields.
 */
using System;
using java;
using IKVM.Attributes;
using java.util;

using dramevel.ip.bi.@base.application.statistic;
namespace dramevel.ip.bi.@base.application.statistic {
    
    
    [Implements(new string[] {
            "dramevel.ip.bi.base.application.statistic.IStatisticManager"})]
    public interface IStatisticManagerBase : dramevel.ip.bi.@base.application.statistic.IStatisticManager {
        
        // Both profiling types use the JAVA_PROFILING handle type. This one passes a different
        // first number from PROFILING_EVENT_TYPE and adds a true flag to create.
        public static readonly StatisticEventType REMOTE_PROFILING_EVENT_TYPE = StatisticEventType.create(-2, "Remote profiling", StatisticHandleType.JAVA_PROFILING, true);
        
        public static readonly StatisticEventType PROFILING_EVENT_TYPE = StatisticEventType.create(-1, "Profiling", StatisticHandleType.JAVA_PROFILING);
        
        IStatisticEvent startEvent(StatisticEventType @set);
        
        IStatisticEvent startProfilingEvent(string s);
        
        void endEvent(IStatisticEvent ise);
        
        bool hasEventsForFlush();
        
        IStatisticService getService();
        
        // Returns the collected events as an array; hasEventsForFlush above gives a yes/no check
        // without collecting them.
        IStatisticEvent[] flushEvents();
        
        void stepClose();
        
        void setSystemAlias(string s);
        
        void destroy();
        
        // The Signature attribute records the Java return type as ArrayList<String>, so the raw
        // ArrayList is meant to hold strings.
        [Signature("(I)Ljava/util/ArrayList<Ljava/lang/String;>;")]
        ArrayList toStringArray(int i);
        
        [HideFromJava()]
        public sealed class __Fields {
            public static readonly StatisticEventType PROFILING_EVENT_TYPE;
            
            public static readonly StatisticEventType REMOTE_PROFILING_EVENT_TYPE;
            
            private __Fields() {
            }
            
            static __Fields() {
                // Each line copies an interface field that is already initialized, so both names
                // share the same StatisticEventType object.
                PROFILING_EVENT_TYPE = dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase.PROFILING_EVENT_TYPE;
                REMOTE_PROFILING_EVENT_TYPE = dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase.REMOTE_PROFILING_EVENT_TYPE;
            }
        }
    }
}
