/*
 * Reports one layout flag; it is reached via IInaCapability.getLayoutCapability.
 */
namespace dramevel.ip.bi.bics.poly.ina.api {
	public interface IInaLayoutCapability{
	
		bool forceMeasuresToAxisNone();
	
	}
}
