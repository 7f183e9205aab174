/*
 * Resolvable member selection described by four strings: data source alias, dimension name,
 * component definition and display name.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric {
    public interface ISelection : IResolvable, IResolvedMemberSelection {
        string DataSourceAlias { get; }
        string DimensionName { get; }
        string ComponentDefinition { get; }
        string DisplayName { get; }
    }
}
