/*
 * Adds to IProviderInfoObject one getter, named getApplication, that returns an ISessionAnchor.
 */
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
    public interface IProviderInfoObjectInternal : IProviderInfoObject
    {
        ISessionAnchor getApplication ();
    }
}
