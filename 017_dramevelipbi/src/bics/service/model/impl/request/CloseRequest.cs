/*
 * Builds the JSON body of an analytics request that closes data sources by instance id. Callers
 * add ids, and getRequestJson then wraps them in one Close action; breakOnError returns false for
 * this request.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using dramevel.ip.bi.bics.service.generic;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.service.model.impl.request
{
	public class CloseRequest : INARequest
	{
		// Has no body; calling it runs this class's static initialization first.
		internal static void ehj()
		{
		}

		/// <summary>
		/// Keeps ids in the order they were added and keeps duplicates; an empty list gives an
		/// empty DataSources array.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/ArrayList<Ljava/lang/String;>;")]
		private ArrayList instanceIds;

		[LineNumberTable(new byte[] { 159, 169, 106, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CloseRequest(IHttpConnection inaConnection, IApplication application)
			: base(inaConnection, application)
		{
			this.instanceIds = new ArrayList();
		}

		[LineNumberTable(new byte[] { 159, 179, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addInstanceId(string instanceId)
		{
			this.instanceIds.add(instanceId);
		}

		[LineNumberTable(42)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override INARequestType getType()
		{
			return INARequestType.ANALYTICS;
		}

		/// <summary>
		/// The result has the shape {"&lt;type value&gt;": {"Actions": [{"Type": "Close",
		/// "DataSources": [ids]}]}, "Description": class name}, so ids "a" and "b" give DataSources
		/// ["a","b"]. The type key comes from getType, which is ANALYTICS here. The description
		/// uses the simple name of the runtime class, so a subclass reports its own name.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 189, 102, 102, 102, 102, 113, 103, 127, 1, 42, 169, 110, 104, 109, 115, 
			119 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override IJsonObject getRequestJson()
		{
			IJsonObject jsonObject = JsonService.newJsonObject();
			IJsonObject jsonObject1 = JsonService.newJsonObject();
			IJsonArray jsonArray = JsonService.newJsonArray();
			IJsonObject jsonObject2 = JsonService.newJsonObject();
			jsonObject2.put("Type", "Close");
			IJsonArray jsonArray1 = JsonService.newJsonArray();
			Iterator enumerator = this.instanceIds.iterator();
			while (enumerator.hasNext())
			{
				string str = (string)enumerator.next();
				jsonArray1.put(str);
			}
			jsonObject2.put("DataSources", jsonArray1);
			jsonArray.put(jsonObject2);
			jsonObject1.put("Actions", jsonArray);
			jsonObject.put(this.getType().getValue(), jsonObject1);
			jsonObject.put("Description", this.getClass().getSimpleName());
			return jsonObject;
		}

		internal override bool breakOnError()
		{
			return false;
		}

		[HideFromJava]
		static CloseRequest()
		{
			INARequest.pb();
		}
	}
}
