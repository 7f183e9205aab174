/*
 * Declares one initialize call and one Properties getter.
 */
using java;
using java.util;
namespace dramevel.ip.bi.@base.bundle {
    public interface IRegistratorBase {
        void initialize();
        Properties getProperties();
    }
}
