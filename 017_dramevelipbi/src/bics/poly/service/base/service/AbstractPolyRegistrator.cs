using System;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;

namespace dramevel.ip.bi.bics.poly.service.@base.service
{
/**
	 * Base classe for Poly server service registration of services.
	 */
public abstract class AbstractPolyRegistrator: RegistratorBase
{
    public AbstractPolyRegistrator(IActivatorBase activatorBase): base(activatorBase)
	{
    }

    /**
     * Adds a polys service to the provided properties.
     *
     * @param type the service type.
     * @param clazz the class to add.
     */
    protected internal virtual void addPolyImplementation(string type, java.lang.Class clazz)
	{
        // Key form is "IPOLY_SERVICE_GATEWAY.<type>"; a second call with the same type replaces
        // the earlier class name.
        getProperties().put("IPOLY_SERVICE_GATEWAY." + type, clazz.getCanonicalName());
    }

    /**
     * Adds a polys service to the provided properties.
     *
     * @param type the service type.
     * @param subtype The clients 3-Byte subtype to add the implementation.
     * @param clazz the class to add.
     */
    protected internal virtual void addPolyImplementation(string type, string subtype, java.lang.Class clazz)
	{
        // Key form is "IPOLY_SERVICE_GATEWAY.<type>.<subtype>", so a subtype entry sits apart from
        // the plain type entry.
        getProperties().put("IPOLY_SERVICE_GATEWAY." + type + "." + subtype, clazz.getCanonicalName());
    }
}
}
