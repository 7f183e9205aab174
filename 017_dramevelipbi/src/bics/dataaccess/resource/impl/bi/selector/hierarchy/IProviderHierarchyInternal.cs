/*
 * Mirrors IProviderInfoObjectInternal by adding the same ISessionAnchor getApplication() method,
 * here on top of IProviderHierarchy.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
    public interface IProviderHierarchyInternal : IProviderHierarchy
    {
        ISessionAnchor getApplication ();
    }
}
