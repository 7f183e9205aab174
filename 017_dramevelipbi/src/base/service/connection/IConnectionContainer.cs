/*
 * Wraps a connection typed only as object, together with its system description, its type string
 * and its active and alive state. Call counting takes a string per increment, returns a total and
 * a list of calls, and can be reset.
 */
using System;
using System.Collections.Generic;
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.service.connection {
    public interface IConnectionContainer {
        ISystemDescription getSystemDescription();
        object getConnection();
        void incCallCount(string s);
        bool getActiveState();
        int getCallCounts();
        void resetCallCount();
        bool isAlive();
        List/*<String>*/ getAllCalls();
        string getConnectionType();
    }
}
