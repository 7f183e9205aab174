/*
 * Internal resolvable and invalidatable holder of a settable Presentation value.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.core.asymmetric {
    internal interface IResolvablePresentation : IResolvable, IInvalidateable {
        Presentation BicsPresentation { get; set; }
    }
}
