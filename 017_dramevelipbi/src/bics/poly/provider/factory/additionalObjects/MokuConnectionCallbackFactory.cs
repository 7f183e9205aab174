/*
 * Provides connection callbacks for statistics and logging. Statistics callbacks are built around
 * the statistic manager of the query view's application, after translating the request type into
 * the bics statistics type. Loggers come from the shared MokuLoggerFactory instance.
 */
using System;
using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.factory.additionalObjects
{
    [Implements(new string[]
    {
        "dramevel.ip.bi.bics.poly.api.factory.IPolyConnectionCallback"
    })]
    public class MokuConnectionCallbackFactory : java.lang.Object, dramevel.ip.bi.bics.poly.api.factory.IPolyConnectionCallback, dramevel.ip.bi.bics.poly.api.logging.IPolyLoggerFactory
    {
        private dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase statisticManager;

        // The statistic manager is read once here, so later callbacks keep using this manager even
        // if the application's manager changes.
        public MokuConnectionCallbackFactory(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv)
        {
            this.statisticManager = qv.getApplication().getStatisticManager();
        }

        public virtual dramevel.ip.bi.bics.poly.api.connection.callback.IPolyStatisticCallback newStatisticsCallback(dramevel.ip.bi.bics.poly.api.types.PolyRequestType type, bool includeProvider)
        {
            return MokuConnectionCallbackFactory.newStatisticsCallback(this.statisticManager, type, includeProvider);
        }

        // This static form lets callers that already hold a statistic manager create a callback
        // without building this factory first.
        public static dramevel.ip.bi.bics.poly.api.connection.callback.IPolyStatisticCallback newStatisticsCallback(dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase statisticManager, dramevel.ip.bi.bics.poly.api.types.PolyRequestType type, bool includeProvider)
        {
            // MokuStatisticsRequestType.from combines the request type and includeProvider into
            // the type that MokuStatisticCallback receives.
            return new dramevel.ip.bi.bics.poly.provider.feat.statistic.MokuStatisticCallback(statisticManager, dramevel.ip.bi.bics.poly.provider.type.MokuStatisticsRequestType.@from(type, includeProvider).getBicstype());
        }

        // The result does not depend on this instance's state.
        public virtual dramevel.ip.bi.bics.poly.api.logging.IPolyLogger getLogger(java.lang.Class c)
        {
            return dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory.INSTANCE.getLogger(c);
        }
    }
}
