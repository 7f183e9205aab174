/*
 * Supplies the dimension-specific steps that the abstract base needs to create attributes and
 * presentations; the base itself is built from the drillable's JSON object. Both overrides
 * delegate to the connection dimension factory given at construction: one returns that factory's
 * ancillary factory, and the other builds each attribute through it.
 */
using java.util;

using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.conn.api.factory;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.presentation {
    public class InaAttributesAndPresentationsFactoryForDimensions : AbstractInaAttributesAndPresentationsFactory {
        private IConnDimensionFactory dimensionFactory;

        public InaAttributesAndPresentationsFactoryForDimensions(IJsonObject drillable, IConnDimensionFactory dimensionFactory) : base(drillable) {
            this.dimensionFactory = dimensionFactory;
        }

        protected internal override IPolyInfoObjectAncillaryFactory getAncillaryFactory() {
            return dimensionFactory.getAncillaryFactory();
        }

        protected internal override IPolyAttribute createAttribute(string key, string text, PolyValueType dataType, List presentations, List resultSetPresentations, PolyPresentationType defaultTextPresentationType) {
            // Every argument is forwarded in its original order, with null passed as the fourth
            // argument of newAttribute.
            return dimensionFactory.newAttribute(key, text, dataType, null, presentations, resultSetPresentations, defaultTextPresentationType);
        }
    }
}
