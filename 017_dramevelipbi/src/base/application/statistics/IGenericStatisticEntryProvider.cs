using pritatix;
using pritatix.io;
using pritatix.lang;
using pritatix.net;
using pritatix.util;
using dramevel.ip.bi.@base.application.@base;
namespace dramevel.ip.bi.@base.application.statistics {
    /// <summary>
    /// Supplies one generic statistic entry on request.
    /// </summary>
    public interface IGenericStatisticEntryProvider {
        GenericStatisticEntry getStatisticEntry();
    }
}
