using System.Collections.Generic;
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
using dramevel.ip.bi.@base.request;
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
using dramevel.ip.bi.@base.session;
using dramevel.ip.bi.util.failfast;
using dramevel.ip.bi.util.@internal;
using dramevel.ip.bi.util.seeker;
using dramevel.ip.bi.util.sort;
using dramevel.ip.bi.util.writers;
using dramevel.ip.bi.util.ex.index;
namespace dramevel.ip.bi.@base.application.statistic {
    /// <summary>
    /// Entry point to the performance statistics of one session, including its application steps
    /// and profiling state.
    /// </summary>
    public interface IStatisticManager {
        /// <summary>
        /// Returns a single step, while getApplicationSteps returns the whole list.
        /// </summary>
        IStatisticApplicationStep getApplicationStep();
        /// <summary>
        /// The list holds IStatisticApplicationStep items. It is raw-typed because of the Java
        /// bridge.
        /// </summary>
        List/*<IStatisticApplicationStep>*/ getApplicationSteps();
        /// <summary>
        /// Identifies the statistic session, so entries from different steps can be grouped under
        /// it.
        /// </summary>
        string getStatisticSessionUID();
        /// <summary>
        /// Returns backend work-process properties as a Java-style Properties object.
        /// </summary>
        Properties getAbapWorkprocessProperties();
        /// <summary>
        /// Callers can check this before gathering costly profiling data.
        /// </summary>
        bool isProfilingActive();
        /// <summary>
        /// Redeclared so implementations give a readable dump of their statistics.
        /// </summary>
        string ToString();
    }
}
