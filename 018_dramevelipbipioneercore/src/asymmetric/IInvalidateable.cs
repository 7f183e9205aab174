/*
 * Resolvable object that also offers an Invalidate call.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric {
    public interface IInvalidateable : IResolvable {
        void Invalidate();
    }
}
