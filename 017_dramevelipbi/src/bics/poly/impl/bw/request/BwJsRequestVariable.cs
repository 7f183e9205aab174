/*
 * Variable-submit request that holds a result-set request next to the inherited capability data
 * and builds its JSON body through the shared variable JSON factory.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.impl.bw.jsonFactory;
using dramevel.ip.bi.bics.poly.ina.req.api;
using dramevel.ip.bi.bics.poly.ina.req.api.type;

namespace dramevel.ip.bi.bics.poly.impl.bw.request
{
	public class BwJsRequestVariable : AbstractBwJsRequest
	{
		/// <summary>
		/// The result-set request handed to the JSON factory; stored as given and exposed to
		/// subclasses through polyRequest.
		/// </summary>
		internal IPolyResultSetRequest _polyRequest;

		[Signature("(Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyResultSetRequest;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)V"), LineNumberTable(new byte[]
		{
			159, 159, 108, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public BwJsRequestVariable(IPolyResultSetRequest polyRequest, Set capabilities, IInaCapability inaCapability, IPolyClientInfo clientInfo) : base(capabilities, inaCapability, clientInfo)
		{
			this._polyRequest = polyRequest;
		}

		protected internal IPolyResultSetRequest polyRequest
		{
			[HideFromJava]
			get
			{
				return this._polyRequest;
			}
			internal set
			{
				this._polyRequest = value;
			}
		}

		[LineNumberTable(23), MethodImpl(MethodImplOptions.NoInlining)]
		public override InaRequestType getType()
		{
			return InaRequestType.VARIABLE_SUBMIT;
		}

		[LineNumberTable(28), MethodImpl(MethodImplOptions.NoInlining)]
		public override string getPurpose()
		{
			return this.getType().ToString();
		}

		[LineNumberTable(33), MethodImpl(MethodImplOptions.NoInlining)]
		public override IJsonObject newJson()
		{
			BwJsRequestVariable bwJsRequestVariable = this;
			// Passes all four stored values to BwJsonFactoryVariable.INSTANCE; the request type is
			// not passed, so a subclass that needs a different body must change the returned JSON.
			return BwJsonFactoryVariable.INSTANCE.newJson(bwJsRequestVariable.polyRequest, bwJsRequestVariable.capabilities, bwJsRequestVariable.inaCapability, bwJsRequestVariable.clientInfo);
		}
	}
}
