/*
 * Returns the held instance as the metadata provider instance; destroy releases nothing and does
 * nothing.
 */
using java;
using dramevel.ip.bi.web.metadata.definition;

namespace dramevel.ip.bi.md.bics {
    public sealed partial class BicsMetadataProvider : AbstractMetadataProvider {
        
        public override AbstractMetadataProvider getMdInstance() {
            return instance;
        }
        
        public override void destroy() {
        }
    }
}
