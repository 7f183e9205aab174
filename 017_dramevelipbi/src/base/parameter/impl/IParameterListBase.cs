/*
 * Extends IParameterList with setup from another list, index lookup by an upper-case name, a Map
 * from strings to int arrays, and an initialized flag.
 */
using System;
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.parameter.impl {
    public interface IParameterListBase : IParameterList {
        void setupParameterList(IParameterList ipl);
        int[] getIndicesWithoutCopyingWithUpperCaseName(string s);
        UniqueParameterStorage getParametersBase();
        Map/*<String, int[]>*/ getIndices();
        bool isInitialized();
    }
}
