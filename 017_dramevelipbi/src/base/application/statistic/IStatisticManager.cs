/*
 * Gives read access to statistic state: a current application step, a list of steps, a session
 * identifier string, a Properties set and a profiling flag. No member changes state, so callers
 * may query them in any order.
 */
using System.Collections.Generic;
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
using dramevel.ip.bi.util.writers;
namespace dramevel.ip.bi.@base.application.statistic {
    public interface IStatisticManager {
        IStatisticApplicationStep getApplicationStep();
        /// <summary>
        /// The list is the raw java.util.List type, so the compiler does not check the element type
        /// named in the comment, and elements come back untyped.
        /// </summary>
        List/*<IStatisticApplicationStep>*/ getApplicationSteps();
        string getStatisticSessionUID();
        Properties getAbapWorkprocessProperties();
        bool isProfilingActive();
        string ToString();
    }
}
