/*
 * Internal resolvable and invalidatable holder of a settable IStructureMember,
 * BicsStructureMember.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.pioneer.core.asymmetric {
    internal interface IResolvableKeyfigureStructureMember : IResolvable, IInvalidateable {
        IStructureMember BicsStructureMember { get; set; }
    }
}
