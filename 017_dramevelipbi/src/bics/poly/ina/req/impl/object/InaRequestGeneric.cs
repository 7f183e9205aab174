/*
 * Request whose construction arguments all pass unchanged to AbstractInaBaseRequest. It adds no
 * layout (newLayout returns null) and no variables, so callers of newLayout have to handle a null
 * layout.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
	[Modifiers(Modifiers.Super)]
	[Implements(new string[] {
		"dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaRequestExtended"
	})]
	internal sealed class InaRequestGeneric : AbstractInaBaseRequest, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaRequestExtended, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaBaseRequest, dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			159, 160, 107
		})]
		[Signature("(Lcom/sap/ip/bi/bics/poly/ina/req/impl/type/InaJsRequestType;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)V")]
		public InaRequestGeneric(dramevel.ip.bi.bics.poly.ina.req.impl.type.InaJsRequestType a, global::java.util.Set b, dramevel.ip.bi.bics.poly.api.query.IPolyQueryId c, dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo d) : base(a, b, c, d)
		{
		}

		public override dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLayout newLayout()
		{
			return null;
		}

		// Returns the library's shared immutable empty list, so callers cannot add variables to
		// it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)28)]
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>;")]
		protected internal override global::java.util.List getPolyVariables()
		{
			return global::java.util.Collections.emptyList();
		}
	}
}
