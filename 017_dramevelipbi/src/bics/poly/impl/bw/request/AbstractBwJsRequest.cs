/*
 * Base for request objects that carry the capability set, INA capability and client information
 * each of these requests needs, and leave the request type and JSON body to subclasses.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.ina.req.api;
using dramevel.ip.bi.bics.poly.ina.req.api.type;

namespace dramevel.ip.bi.bics.poly.impl.bw.request
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest"
	})]
	public abstract class AbstractBwJsRequest : Object, IInaRequest
	{
		// Assigned by the constructor exactly as given, with no null check; subclasses read it
		// through the capabilities property.
		internal Set _capabilities;

		internal IInaCapability _inaCapability;

		internal IPolyClientInfo _clientInfo;

		[HideFromReflection]
		public abstract InaRequestType getType();

		[HideFromReflection]
		public abstract IJsonObject newJson();

		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)V"), LineNumberTable(new byte[]
		{
			159, 160, 104, 103, 
			103, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractBwJsRequest(Set capabilities, IInaCapability inaCapability, IPolyClientInfo clientInfo)
		{
			this._capabilities = capabilities;
			this._inaCapability = inaCapability;
			this._clientInfo = clientInfo;
		}

		// These property wrappers let subclasses read the three fields; their setters are
		// internal, so only code in the same assembly can replace the values after construction.
		protected internal Set capabilities
		{
			[HideFromJava, Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
			get
			{
				return this._capabilities;
			}
			internal set
			{
				this._capabilities = value;
			}
		}

		protected internal IInaCapability inaCapability
		{
			[HideFromJava]
			get
			{
				return this._inaCapability;
			}
			internal set
			{
				this._inaCapability = value;
			}
		}

		protected internal IPolyClientInfo clientInfo
		{
			[HideFromJava]
			get
			{
				return this._clientInfo;
			}
			internal set
			{
				this._clientInfo = value;
			}
		}

		[LineNumberTable(26), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPurpose()
		{
			// Calls the virtual getType, so the purpose text follows whatever type the concrete
			// request reports.
			return this.getType().ToString();
		}
	}
}
