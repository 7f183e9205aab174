/*
 * Tells whether planning is supported for a given integer index.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
	public interface IInaInputReadiness {
		 
		bool supportsPlanning(int i);
	}
}
