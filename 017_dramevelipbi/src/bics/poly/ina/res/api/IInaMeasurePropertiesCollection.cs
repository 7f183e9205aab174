/*
 * Looks up measure properties by a string name; getMeasureNames gives the set of names.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.api
{
	public interface IInaMeasurePropertiesCollection {
		 
		dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasureProperties getProperty(string s);

		 
		[IKVM.Attributes.Signature("()Ljava/util/Set<Ljava/lang/String;>;")]
		java.util.Set getMeasureNames();
	}
}
