/*
 * Fixes the template's output to IJsonArray and leaves the input type open. newJson is redeclared
 * with object types and hidden from reflection, so its result must be cast to IJsonArray for typed
 * use.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory
{
	[IKVM.Attributes.Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqTemplate<Lcom/sap/ip/bi/bics/json/api/IJsonArray;TT;>;")]
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplate"})]
	public interface IInaReqTemplateArray : dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplate {
		 
		[IKVM.Attributes.HideFromReflection]
		new object newJson(object p0);
	}
}
