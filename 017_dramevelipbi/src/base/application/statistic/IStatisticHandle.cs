using pritatix;
using bali.interop;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.formula;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.builtins.function;
using dramevel.ip.bi.@base.cache.exceptions;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.command.exception;
using dramevel.ip.bi.@base.command.resolver;
using dramevel.ip.bi.@base.command.resolver.service;
using dramevel.ip.bi.@base.configuration;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.@base.customobject;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.execution.exception;
using dramevel.ip.bi.@base.exit;
using dramevel.ip.bi.@base.forms;
using dramevel.ip.bi.@base.interfaces;
using dramevel.ip.bi.@base.interpreter;
using dramevel.ip.bi.@base.objectreferencing.declaration.exception;
using dramevel.ip.bi.@base.objectreferencing.exception;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.parser.impl.exception;
using dramevel.ip.bi.@base.propertybag;
using dramevel.ip.bi.@base.providers;
using dramevel.ip.bi.@base.search.attributes.objectsearch;
using dramevel.ip.bi.@base.search.attributes.singlevaluequery;
using dramevel.ip.bi.@base.server;
using dramevel.ip.bi.@base.server.@base;
using dramevel.ip.bi.@base.service;
using dramevel.ip.bi.@base.service.cache;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.exception;
using dramevel.ip.bi.@base.service.fileloading;
using dramevel.ip.bi.@base.service.@lock;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.virtualnumbers;
namespace dramevel.ip.bi.@base.application.statistic {
    /// <summary>
    /// Handle that identifies one statistic object by a type and a number. The object name is
    /// mutable and is supplied separately.
    /// </summary>
    public interface IStatisticHandle {
        /// <summary>
        /// Only the name is mutable here. Type and number are read-only through this contract.
        /// </summary>
        void setObjectName(string objectName);
        StatisticHandleType getHandleType();
        /// <summary>
        /// The number together with the handle type distinguishes handles, so two handles of
        /// different types may share a number.
        /// </summary>
        int getHandleNumber();
        string getObjectName();
    }
}
