/*
 * Holds an IIdGenerator and offers its own counter reset alongside it.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.idgenerator {
    public interface IIdGeneratorHolder {
        void resetCounters();
        IIdGenerator getIdGenerator();
    }
}
