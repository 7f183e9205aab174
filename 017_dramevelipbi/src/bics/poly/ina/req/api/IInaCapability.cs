/*
 * Groups the selection and layout capability objects.
 */
using dramevel.ip.bi.bics.poly.ina.api;

namespace dramevel.ip.bi.bics.poly.ina.req.api {
	public interface IInaCapability{
	
		IInaSelectionCapability getSelectionCapability();
		IInaLayoutCapability getLayoutCapability();
	
	}
}
