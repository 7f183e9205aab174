/*
 * Reports one selection flag; it is reached via IInaCapability.getSelectionCapability.
 */
namespace dramevel.ip.bi.bics.poly.ina.api {
	public interface IInaSelectionCapability{
	
		bool useMatchOperatorForPatterns();
	
	}
}
