/*
 * Builds a query setup response for one fixed public query ID and records the metadata fetch as a
 * statistics event. create makes a statistic callback for the METADATA_FETCH request type, starts
 * the event, asks the connection for the setup of the stored query ID, ends the event and returns
 * the response unchanged. Both fields are set in the constructor and never change, so one instance
 * can serve several connections for the same query ID.
 */
using System;

namespace dramevel.ip.bi.bics.poly.provider.qv
{
    using dramevel.ip.bi.@base.application.statistic;
    using dramevel.ip.bi.bics.poly.api.connection;
    using dramevel.ip.bi.bics.poly.api.connection.callback;
    using dramevel.ip.bi.bics.poly.api.response.querySetup;
    using dramevel.ip.bi.bics.poly.provider.factory.additionalObjects;
    using dramevel.ip.bi.bics.poly.api.types;
    using ikvm.@internal;
    using java;
    
    [IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.bics.poly.provider.qv.IQuerySetupResponseFactory"})]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super)]
    internal sealed class QueryIdQuerySetupResponseFactory : java.lang.Object, dramevel.ip.bi.bics.poly.provider.qv.IQuerySetupResponseFactory
    {
        // Query ID passed unchanged to the connection on every create call.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string publicQueryId;
        // Manager that receives the timing event for each metadata fetch.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase statisticsManager;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 160, 104, 103, 103 })]
        public QueryIdQuerySetupResponseFactory(string publicQueryId, dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase statisticsManager)
          : base()
        {
            this.publicQueryId = publicQueryId;
            this.statisticsManager = statisticsManager;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 167, 114, 102, 109, 102 })]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnection<Lcom/sap/ip/bi/bics/poly/provi" +
            "der/obj/measure/IMokuMeasure;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimen" +
            "sion/MokuDimension;*****>;)Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPol" +
            "yQuerySetupResponse<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure" +
            ";Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/MokuDimension;>;")]
        public dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyQuerySetupResponse create(dramevel.ip.bi.bics.poly.api.connection.IPolyConnection connection)
        {
            // A new callback is built for each call, so events from separate create calls do not
            // share state.
            dramevel.ip.bi.bics.poly.api.connection.callback.IPolyStatisticCallback callback = dramevel.ip.bi.bics.poly.provider.factory.additionalObjects.MokuConnectionCallbackFactory.newStatisticsCallback(this.statisticsManager, dramevel.ip.bi.bics.poly.api.types.PolyRequestType.METADATA_FETCH, false);
            callback.eventStart();
            // Only this call falls between start and end; if it throws, the exception propagates
            // before eventEnd runs.
            dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyQuerySetupResponse polyQuerySetupResponse = connection.newQuerySetup(this.publicQueryId);
            callback.eventEnd();
            return polyQuerySetupResponse;
        }
    }
}
