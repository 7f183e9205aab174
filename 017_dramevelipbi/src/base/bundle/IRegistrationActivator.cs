/*
 * Describes a registry for bundles and their registrations. Mappings from Properties, classes from
 * a ClassLoader and RS admin parameter lists can each be registered and unregistered. Bundles are
 * added, looked up, tested and removed by a string key. It also offers logging by Severity, a
 * check of whether a severity is active, and start and stop calls.
 */
using System;
using System.Collections.Generic;
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.rsadmin;
using dramevel.ip.bi.@base.service.logging;
namespace dramevel.ip.bi.@base.bundle {
    public interface IRegistrationActivator {
        void registerMappings(Properties p);
        void registerClasses(ClassLoader cl);
        void unregisterMappings(Properties p);
        void unregisterClasses(ClassLoader cl);
        void registerRsAdmins(List/*<RSAdminParameter>*/ l);
        void unregisterRsAdmins(List/*<RSAdminParameter>*/ l);
        /// <summary>
        /// Per the comment, the map keys strings to IActivatorBase values, and a TreeMap keeps its
        /// keys in sorted order.
        /// </summary>
        TreeMap/*<String, IActivatorBase>*/ getRegisteredBundles();
        Collection/*<? extends RSAdminParameter>*/ getRegisteredRsAdmins();
        void log(Severity s, java.lang.Exception t);
        bool isLogActive(Severity s);
        void log(Severity s1, string s2);
        void registerClasses(ClassLoader cl, string[] sarr);
        bool isInitialized();
        bool hasBundle(string s);
        void addBundle(string s, IActivatorBase iab);
        IActivatorBase getBundle(string s);
        bool removeBundle(string s);
        void start();
        void stop();
        void registerClasses(ClassLoader cl, string[] sarr1, string[] sarr2);
    }
}
