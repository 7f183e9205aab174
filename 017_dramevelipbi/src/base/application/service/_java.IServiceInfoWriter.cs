/*
 * Adds service information to an IDomWriter supplied by the caller.
 */
namespace dramevel.ip.bi.@base.application.service
{
    public interface IServiceInfoWriter
    {
        void addServiceInformation(dramevel.ip.bi.@base.service.xml.IDomWriter idw);
    }
}
