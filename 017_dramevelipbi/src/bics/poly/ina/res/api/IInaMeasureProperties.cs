/*
 * Describes how one measure's values are typed and shown: value and semantic type, scaling factor,
 * decimal places, dimension type, internal id, and currency and percent flags.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.api
{
	public interface IInaMeasureProperties {
		 
		dramevel.ip.bi.bics.poly.api.types.PolyValueType getValueType();

		 
		string getSemanticType();

		 
		int getScalingFactor();

		 
		int getDecimalPlaces();

		 
		dramevel.ip.bi.bics.poly.ina.res.api.InaDimensionType getDimensionType();

		 
		string getInternalId();

		 
		bool isCurrency();

		 
		bool isPercent();
	}
}
