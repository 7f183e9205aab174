/*
 * Describes the resource behind a service: its connection container, a master-system flag, a
 * system alias, a capability service and an untyped connection object.
 */
namespace dramevel.ip.bi.@base.application.service
{
    public interface IServiceResourceDescription
    {
        dramevel.ip.bi.@base.service.connection.IConnectionContainer getConnectionContainer();

        bool isMasterSystem();

        string getSystemAlias();

        dramevel.ip.bi.@base.application.environment.ICapabilityService getCapabilityService();

        object getConnection();
    }
}
