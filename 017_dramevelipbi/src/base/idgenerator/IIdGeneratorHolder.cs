using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
namespace dramevel.ip.bi.@base.idgenerator {
    /// <summary>
    /// Owns an id generator and resets its counters.
    /// </summary>
    public interface IIdGeneratorHolder {
        void resetCounters();
        IIdGenerator getIdGenerator();
    }
}
