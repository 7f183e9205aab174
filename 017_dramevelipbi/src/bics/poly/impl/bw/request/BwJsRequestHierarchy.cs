/*
 * Describes one hierarchy request. The constructor captures the member request, capability set,
 * dimension name, capability object and client info, and newJson passes all five to the shared
 * member JSON factory to build the request body. getType fixes the kind as HIERARCHY and
 * getPurpose reuses its text, so the two always agree.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.api.request.member;
using dramevel.ip.bi.bics.poly.ina.req.api;
using dramevel.ip.bi.bics.poly.ina.req.api.type;
using dramevel.ip.bi.bics.poly.impl.bw.jsonFactory;
using dramevel.ip.bi.bics.poly.impl.bw.request;

namespace dramevel.ip.bi.bics.poly.impl.bw.request
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest" })]
	public class BwJsRequestHierarchy : java.lang.Object, IInaRequest
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPolyMemberRequest hierarchyMemberRequest;

		// Kept as the caller's own set, not a copy, so changes the caller makes before newJson
		// runs show up in the generated JSON.
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		[Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
		private Set capabilities;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private string dimensionName;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private IInaCapability inaCapability;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private IPolyClientInfo clientInfo;

		[Signature("(Lcom/sap/ip/bi/bics/poly/api/request/member/IPolyMemberRequest;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)V")]
		[LineNumberTable(new byte[]
		{
			159, 167, 104, 103, 103, 103, 104, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BwJsRequestHierarchy(IPolyMemberRequest hierarchyMemberRequest, Set capabilities, string dimensionName, IInaCapability inaCapability, IPolyClientInfo clientInfo)
		{
			BwJsRequestHierarchy bwJsRequestHierarchy;
			(bwJsRequestHierarchy = this).hierarchyMemberRequest = hierarchyMemberRequest;
			bwJsRequestHierarchy.capabilities = capabilities;
			bwJsRequestHierarchy.dimensionName = dimensionName;
			bwJsRequestHierarchy.inaCapability = inaCapability;
			bwJsRequestHierarchy.clientInfo = clientInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(35)]
		public virtual InaRequestType getType()
		{
			return InaRequestType.HIERARCHY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(40)]
		public virtual string getPurpose()
		{
			// Derived from getType, so a subclass that overrides getType changes the purpose text
			// too.
			return getType().ToString();
		}

		[LineNumberTable(45)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IJsonObject newJson()
		{
			// Builds a new JSON object on each call from the stored values. Nothing here caches
			// the result, so repeated calls repeat the work.
			return BwJsonFactoryMember.INSTANCE.newHierarchyJson(hierarchyMemberRequest, this.capabilities, dimensionName, inaCapability, clientInfo);
		}
	}
}
