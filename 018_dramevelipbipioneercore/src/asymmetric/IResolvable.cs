/*
 * Base interface reporting whether an object is resolved.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric {
    public interface IResolvable {
        bool IsResolved { get; }
    }
}
