/*
 * Builds the measure part of a query setup for a JSON connection. The measure structure comes
 * straight from the stored structure properties. Measures and capabilities are fetched through the
 * connection dispatcher and then turned into response objects by the response factory. When there
 * are no structure properties, an empty measures-and-capabilities object is returned instead.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.conn.boc.json.connection.querySetup
{
    using java.lang;

    using dramevel.ip.bi.bics.poly.api.query;

    using dramevel.ip.bi.bics.poly.api.response.querySetup;

    using dramevel.ip.bi.bics.poly.conn.api.factory;

    using dramevel.ip.bi.bics.poly.conn.api.querySetup;

    using dramevel.ip.bi.bics.poly.ina.@base.impl.connection;

    using dramevel.ip.bi.bics.poly.ina.res.api;

    using dramevel.ip.bi.bics.json.api;

    using java.util;

    public class BocJsConnectionMeasureSetup : Object, IConnMeasureSetup 
    {


        public BocJsConnectionMeasureSetup(IInaConnection connection, IInaMeasureStructureProperties measureStructureProperties, IPolyQueryId queryId) 
            
        {
            this.connection = connection;
            this.queryId = queryId;
            this.measureStructureProperties = measureStructureProperties;
        }


        /// <summary>
        /// Requests member details for the default hierarchy of the measure structure, passing an
        /// empty extra list. Element 0 of the result becomes the measures, and element 1, when
        /// present, becomes their properties. For example, a one-element list yields measures with
        /// the empty properties collection.
        /// </summary>
        public virtual IPolyMeasuresAndCapabilities newMeasuresAndCapabilities(IConnMeasureFactory measureFactory, IConnUnitFactory unitFactory) 
            
        {
            if (measureStructureProperties == null) 
            {
                return new InaMeasuresAndCapabilitiesEmpty();
            }

            dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy hierarchy = 
                measureStructureProperties.getHierarchies().getDefaultHierarchy();
            java.util.List list = BocJsConnectionDispatcher.getInstance().newMeasureMemberDetails(connection, queryId, measureStructureProperties.getId(), hierarchy.getId(), 
                Collections.emptyList());
            IInaResponseFactory inaResponseFactory = 
                dramevel.ip.bi.bics.poly.ina.res.impl.service.InaResponseFactoryService.INSTANCE.getFactory();
            object o = list.size() <= 1 ? (object)InaMeasurePropertiesCollectionEmpty.INSTANCE : (object)inaResponseFactory.newMeasureProperties((IJsonObject)list.@get(1));
            return inaResponseFactory.newMeasures((IJsonObject)list.@get(0), this.measureStructureProperties, (IInaMeasurePropertiesCollection)o, 
                measureFactory, unitFactory);
        }


        /// <summary>
        /// Requires measureStructureProperties to be non-null, since it has no empty fallback like
        /// newMeasuresAndCapabilities; the ancillary factory is not used.
        /// </summary>
        public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure newMeasureStructure(dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMeasureStructureFactory measureStructureFactory, dramevel.ip.bi.bics.poly.api.factory.IPolyInfoObjectAncillaryFactory ancillaryFactory) 
            
        {
            return measureStructureProperties.newMeasureStructure(measureStructureFactory);
        }
        private IInaConnection connection;

        private IPolyQueryId queryId;

        private IInaMeasureStructureProperties measureStructureProperties;
    }
}
