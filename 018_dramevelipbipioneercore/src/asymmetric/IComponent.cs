/*
 * Filter component exposed only through its Definition string.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric {
    public interface IComponent {
        string Definition { get; }
    }
}
