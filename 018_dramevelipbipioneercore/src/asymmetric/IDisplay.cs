/*
 * Display identified by Name, referenced by IFilter.Display.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric {
    public interface IDisplay {
        string Name { get; }
    }
}
