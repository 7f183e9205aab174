/*
 * Adds support information to an IDomWriter supplied by the caller.
 */
namespace dramevel.ip.bi.@base.application.service
{
    public interface ISupportInfoWriter
    {
        void addSupportInformation(dramevel.ip.bi.@base.service.xml.IDomWriter idw);
    }
}
