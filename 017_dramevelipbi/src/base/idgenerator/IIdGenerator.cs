/*
 * Produces id strings through createUniqueId, accepts IdGeneratorHolder instances and offers a
 * counter reset.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
namespace dramevel.ip.bi.@base.idgenerator {
    public interface IIdGenerator {
        string createUniqueId();
        void addHolder(dramevel.ip.bi.@base.idgenerator.impl.IdGeneratorHolder igh);
        void resetCounters();
    }
}
