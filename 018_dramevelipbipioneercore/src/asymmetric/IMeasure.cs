/*
 * Measure identified by Name, referenced by data point definitions.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric {
    public interface IMeasure {
        string Name { get; }
    }
}
