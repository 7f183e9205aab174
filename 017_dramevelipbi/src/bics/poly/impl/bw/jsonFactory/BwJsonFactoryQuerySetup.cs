/*
 * Builds the JSON request for a query setup, as a single-constant enum used through INSTANCE.
 * newJson starts from the scaffold that BwJsonFactoryBase makes for the "Metadata" section, using
 * the request's query id and capabilities. It then adds a DataAreas array with one fixed data area
 * and fills context and expand settings into the Metadata object. Client information is appended
 * only when it is supplied. The enum holds no state, so the one instance can be shared by all
 * callers.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.impl.bw.request;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic;
using dramevel.ip.bi.bics.poly.ina.req.impl.service;

namespace dramevel.ip.bi.bics.poly.impl.bw.jsonFactory
{
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/jsonFactory/BwJsonFactoryQuerySetup;>;")]
	public sealed class BwJsonFactoryQuerySetup : java.lang.Enum
	{
		[Signature("(Lcom/sap/ip/bi/bics/poly/impl/bw/request/BwJsRequestQuerySetup;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lcom/sap/ip/bi/bics/json/api/IJsonObject;")]
		[LineNumberTable(new byte[] { 159, 160, 151, 102, 109, 102, 113, 113, 136, 108, 113, 123, 102, 183 }), MethodImpl(MethodImplOptions.NoInlining)]
		public IJsonObject newJson(BwJsRequestQuerySetup request, Set capabilities, IPolyClientInfo clientInfo)
		{
			IJsonObject scaffold = BwJsonFactoryBase.INSTANCE.newScaffold("Metadata", request.getQueryId(), capabilities);
			IJsonArray jsonArray = InaReqJsonServiceFactory.newJsonArray();
			scaffold.put("DataAreas", jsonArray);
			IJsonObject jsonObject = InaReqJsonServiceFactory.newJsonObject();
			// Exactly one data area is sent, with a fixed name and an empty BackendCellLocking
			// value.
			jsonObject.put("Name", "MY_DATA_AREA");
			jsonObject.put("BackendCellLocking", "");
			jsonArray.put(jsonObject);
			// This relies on newScaffold having created the Metadata object under this key,
			// because the entries below are set into that object in place.
			IJsonObject jsonObject2 = scaffold.getJSONObject("Metadata");
			jsonObject2.put("Context", "Analytics");
			// Expand takes an array, which here holds the single entry "Cube".
			jsonObject2.put("Expand", InaReqJsonServiceFactory.newJsonArray().put("Cube"));
			// A null clientInfo leaves out the ClientInfo key altogether rather than writing an
			// empty object.
			if (clientInfo != null)
			{
				scaffold.put("ClientInfo", InaReqFactoryClientInfo.INSTANCE.newJson(clientInfo));
			}
			return scaffold;
		}

		[LineNumberTable(14), MethodImpl(MethodImplOptions.NoInlining)]
		private BwJsonFactoryQuerySetup(string s, int i) : base(s, i)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[] { 159, 157, 48 })]
		static BwJsonFactoryQuerySetup()
		{
			instance = new BwJsonFactoryQuerySetup("INSTANCE", 0);
			enumValues = new BwJsonFactoryQuerySetup[]
			{
				INSTANCE
			};
		}

		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static BwJsonFactoryQuerySetup valueOf(string s)
		{
			return (BwJsonFactoryQuerySetup)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BwJsonFactoryQuerySetup).TypeHandle), s);
		}

		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static BwJsonFactoryQuerySetup[] values()
		{
			// Copies enumValues, so callers get a new array they can change freely.
			BwJsonFactoryQuerySetup[] target = new BwJsonFactoryQuerySetup[enumValues.Length];
			Array.Copy(enumValues, 0, target, 0, enumValues.Length);
			return target;
		}

		internal static BwJsonFactoryQuerySetup instance;

		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private static BwJsonFactoryQuerySetup[] enumValues;

		public static BwJsonFactoryQuerySetup INSTANCE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return BwJsonFactoryQuerySetup.instance;
			}
		}
	}
}
