/*
 * Registers the provisioned BW gateway as the Poly connection service implementation when the
 * bundle initializes.
 */
using dramevel.ip.bi.bics.poly.service.bw.service;
using dramevel.ip.bi.bics.poly.service.@base.service;
using dramevel.ip.bi.@base.bundle;

namespace dramevel.ip.bi.bics.poly.service.bw.activator
{
/**
	*
	* Registers poly Services.
	*/
public class Registrator: AbstractPolyRegistrator
{
    //PUBLIC
    public Registrator(IActivatorBase activatorBase): base(activatorBase)
	{
    }

    public override void initialize()
	{
        // The inherited helper stores the class's canonical name under
        // IPOLY_SERVICE_GATEWAY.IPOLY_CONNECTION_SERVICE.BW_INA in the properties.
        addPolyImplementation("IPOLY_CONNECTION_SERVICE", "BW_INA", ikvm.runtime.Util.getClassFromTypeHandle(typeof(ProvisionedBwlyServiceGateway).TypeHandle));
    }
}
}
