/*
 * An item tied to a named range: exposes its name prefix and deletes it.
 */
namespace dramevel.ip.bi.pioneer.excel.models
{
    public interface IEaItemWithNamedRange : IEaItem
    {
        string NamePrefix { get; }

        void DeleteNamedRange();
    }
}
