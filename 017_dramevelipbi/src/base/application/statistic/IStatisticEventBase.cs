/*
 * Adds three timing operations to the statistic event contract. One takes a start and an end value
 * together. One closes the event. One receives a gross time value for a direct child event. All
 * values are longs, and no units or ranges are fixed here.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.command.resolver;
using dramevel.ip.bi.@base.command.resolver.service;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.@base.customobject;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.propertybag;
using dramevel.ip.bi.@base.service;
using dramevel.ip.bi.@base.service.cache;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.logging;
namespace dramevel.ip.bi.@base.application.statistic {
    public interface IStatisticEventBase : dramevel.ip.bi.@base.application.statistic.IStatisticEvent {
        void flushTimes(long start, long end);
        void endEvent();
        void notifyDirectChildEventCompletionGrossTime(long grossTime);
    }
}
