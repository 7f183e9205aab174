/*
 * Data source identified by an Alias string, referenced by IDataPointDefinition.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric {
    public interface IDataSource {
        string Alias { get; }
    }
}
