/*
 * Yields an IParameterList through a single getter.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.parameter {
    public interface ICompressedParameterList {
        IParameterList getParameterList();
    }
}
