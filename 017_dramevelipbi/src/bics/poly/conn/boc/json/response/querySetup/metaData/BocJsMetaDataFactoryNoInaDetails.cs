/*
 * Metadata factory variant for models without these details: creator, instance id, and created and
 * updated dates all return null. All other metadata is left to the base class, built from the
 * given model detail.
 */
using java.util;
using dramevel.ip.bi.bics.poly.boc.sac.api;

namespace dramevel.ip.bi.bics.poly.conn.boc.json.response.querySetup.metaData {
    public class BocJsMetaDataFactoryNoInaDetails : AbstractBocJsMetaDataFactory {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BocJsMetaDataFactoryNoInaDetails(ISacModelMetadata modelDetail) : base(modelDetail) {
        }

        protected internal override string getCreatedBy() {
            return null;
        }

        protected internal override string getInstanceId() {
            return null;
        }

        protected internal override Date getCreatedOn() {
            return null;
        }

        protected internal override Date getUpdatedOn() {
            return null;
        }
    }
}
