/*
 * Combines several INA requests into one batch request. Sub-requests are collected in the order
 * they are added. When serialised, the batch becomes one JSON object with a single key, the BATCH
 * type value, which holds an array of each sub-request's JSON. Cancellation entries are gathered
 * the same way, by joining each sub-request's list in order.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using dramevel.ip.bi.bics.service.generic;
using IKVM.Runtime;
using java;
using java.util;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.service.model.impl.request
{
	public class BatchRequest : INARequest
	{
		
		[LineNumberTable(33)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override INARequestType getType()
		{
			return INARequestType.BATCH;
		}
		
		[LineNumberTable(new byte[] { 159, 170, 234, 55, 235, 74 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BatchRequest(IHttpConnection inaConnection, IApplication application)
			: base(inaConnection, application)
		{
			requests = new ArrayList();
		}
		
		[LineNumberTable(new byte[] { 159, 184, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addRequest(INARequest request)
		{
			// No checks are made, so duplicates are kept and each is serialised again.
			requests.add(request);
		}
		
		[LineNumberTable(new byte[] { 159, 189, 102, 134, 125, 45, 200, 115 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override IJsonObject getRequestJson()
		{
			// Each sub-request is serialised when this method runs. A batch added to another batch
			// ends up as its own object inside this array.
			IJsonObject requestJson = JsonService.newJsonObject();
			IJsonArray requestArray = JsonService.newJsonArray();
			Iterator iterator = requests.iterator();
			while (iterator.hasNext())
			{
				INARequest iNARequest = (INARequest)iterator.next();
				requestArray.put(iNARequest.getRequestJson());
			}
			// With no sub-requests this gives the BATCH key with an empty array.
			requestJson.put(getType().getValue(), requestArray);
			return requestJson;
		}
		
		[LineNumberTable(new byte[] { 10, 102, 125, 45, 168 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQueryView;>;")]
		internal override List getCancellableInstanceIds()
		{
			ArrayList arrayList = new ArrayList();
			Iterator iterator = requests.iterator();
			while (iterator.hasNext())
			{
				INARequest iNARequest = (INARequest)iterator.next();
				// Lists are joined in request order without removing duplicates; for example,
				// sub-requests returning [a] and [b, a] give [a, b, a].
				arrayList.addAll(iNARequest.getCancellableInstanceIds());
			}
			return arrayList;
		}
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/service/model/impl/request/INARequest;>;")]
		private List requests;
	}
}
