/*
 * Pairs an alias string with a resource name string.
 */
using java;
namespace dramevel.ip.bi.@base.bundle {
    public interface IResourceMapping {
        string getAlias();
        string getResourceName();
    }
}
