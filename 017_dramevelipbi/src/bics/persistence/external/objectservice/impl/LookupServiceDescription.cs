/*
 * Describes the lookup system service by passing the ILookupService service type constant to the
 * base description, and adds no state or behavior of its own.
 */
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.bics.persistence.external.objectservice;

namespace dramevel.ip.bi.bics.persistence.external.objectservice.impl
{
    public class LookupServiceDescription : dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription, dramevel.ip.bi.bics.persistence.external.objectservice.ILookupServiceDescription
    {
        public LookupServiceDescription()
            : base(ILookupService.SERVICE_TYPE)
        {
        }
    }
}
