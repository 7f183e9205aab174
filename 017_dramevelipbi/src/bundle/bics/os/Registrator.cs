/*
 * Registers the consumer gateway and the provider node factory as object services when the bundle
 * initializes.
 */
using dramevel.ip.bi.bics.objectservices.consumer.impl;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.provider.impl;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;

namespace dramevel.ip.bi.bundle.bics.os
{
/**
 * Register OS service
 */
public class Registrator: RegistratorBase
{
    public Registrator(IActivatorBase activatorBase): base(activatorBase)
	{
    }

    public override void initialize()
	{
        // Each call pairs a service name with its implementing class through the base class's
        // addService, consumer first and then provider node factory.
        addService("BICS_CONSUMER_OBJECT_SERVICES", ikvm.runtime.Util.getClassFromTypeHandle(typeof(OsConsumerGateway).TypeHandle));
        addService("BICS_PROVIDER_OBJECT_SERVICES_NODEFACTORY", ikvm.runtime.Util.getClassFromTypeHandle(typeof(OsProviderNodeFactoryService).TypeHandle));
    }
}
}
