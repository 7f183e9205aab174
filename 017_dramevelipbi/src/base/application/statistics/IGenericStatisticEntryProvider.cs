/*
 * Lets any implementing class hand out one GenericStatisticEntry through a single parameterless
 * getter.
 */
using java;
using java.io;
using java.lang;
using java.net;
using java.util;
using dramevel.ip.bi.@base.application.@base;
namespace dramevel.ip.bi.@base.application.statistics {
    public interface IGenericStatisticEntryProvider {
        GenericStatisticEntry getStatisticEntry();
    }
}
