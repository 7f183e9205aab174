/*
 * A template that turns a source of type T2 into JSON of type T1 through newJson. The type
 * parameters appear only in the Signature attribute, so the C# method takes and returns object.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateBase"})]
	[IKVM.Attributes.Signature("<T1:Ljava/lang/Object;T2:Ljava/lang/Object;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqTemplateBase;")]
	public interface IInaReqTemplate : dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateBase {
		 
		[IKVM.Attributes.Signature("(TT2;)TT1;")]
		object newJson(object p0);
	}
}
