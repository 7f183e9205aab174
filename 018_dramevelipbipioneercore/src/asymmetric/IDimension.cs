/*
 * Dimension identified by Name, referenced by IFilter.Dimension.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric {
    public interface IDimension {
        string Name { get; }
    }
}
