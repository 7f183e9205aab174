/*
 * Describes a statistic handle by three read values: a StatisticHandleType, an int number and an
 * object name. Only the object name can be changed through this contract. No ordering or
 * uniqueness of handle numbers is stated here.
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
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
namespace dramevel.ip.bi.@base.application.statistic {
    public interface IStatisticHandle {
        void setObjectName(string objectName);
        StatisticHandleType getHandleType();
        int getHandleNumber();
        string getObjectName();
    }
}
