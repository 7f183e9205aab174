/*
 * Turns an extended INA request into its JSON request body and exists as a single-constant enum.
 * newJson builds an outer object with an optional ClientInfo entry and an inner object stored
 * under the request type's key. The inner object carries Capabilities, the expand list, an
 * optional definition built from the request's layout, and a data source built from the query id.
 * Each nested part comes from the INSTANCE of another factory, and the object-typed newJson
 * overload casts its argument and forwards to the typed one.
 */
#pragma warning disable 1718

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.resultset
{
	using System.ComponentModel;
	using java;
	using java.lang;
	using java.util;
	using dramevel.ip.bi.bics.json.api;
	using dramevel.ip.bi.bics.poly.ina.req.impl.api;
	using dramevel.ip.bi.bics.poly.ina.req.impl.factory;
	using dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention;
	using dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic;
	using dramevel.ip.bi.bics.poly.ina.req.impl.service;
	using dramevel.ip.bi.bics.poly.ina.req.impl.type;
	using IKVM.Attributes;

	[ModifiersAttribute(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[ImplementsAttribute(new string[] {"dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqRootFactory"})]
	[SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/resultset/InaReqFactory;>;Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqRootFactory;")]
	public sealed class InaReqFactory : Enum, IInaReqRootFactory
	{
		// The static constructor sets this field, and the INSTANCE property returns it.
		internal static InaReqFactory instance;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaReqFactory[] enumValues;


		[LineNumberTable(22)]
		private InaReqFactory(string text, int num) : base(text, num)
		{
			System.GC.KeepAlive(this);
		}

		public static InaReqFactory INSTANCE
		{
			[HideFromJava]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return instance;
			}
		}


		[LineNumberTable(new byte[] {0, 102, 103, 120, 45, 168})]
		private IJsonArray newExpandJson(InaJsRequestType requestType)
		{
			IJsonArray expands = InaReqJsonServiceFactory.newJsonArray();
			List expandables = requestType.getExpandables();
			Iterator iterator = expandables.iterator();
			while (iterator.hasNext())
			{
				InaExpandableType expandable = (InaExpandableType)iterator.next();
				expands.put(expandable.getKey());
			}

			return expands;
		}


		[LineNumberTable(new byte[] {159, 170, 134, 107, 156, 103, 134, 124, 120, 103, 102, 156, 159, 2, 142})]
		public IJsonObject newJson(IInaRequestExtended request)
		{
			IJsonObject inaJsObject = InaReqJsonServiceFactory.newJsonObject();
			// ClientInfo is written only when present, while Capabilities, expand and data source
			// are always written.
			if (request.getClientInfo() != null)
			{
				inaJsObject.put("ClientInfo", InaReqFactoryClientInfo.INSTANCE.newJson(request.getClientInfo()));
			}

			InaJsRequestType inaRequestType = request.getRequestType();
			IJsonObject inaRequestJson = InaReqJsonServiceFactory.newJsonObject();
			inaRequestJson.put("Capabilities", InaReqFactoryCapabilities.INSTANCE.newJson(request.getCapabilities()));
			inaRequestJson.put(InaConventionsType.EXPAND.getJsonName(), newExpandJson(inaRequestType));
			IInaLayout iInaLayout = request.newLayout();
			// A request without a layout produces no definition entry.
			if (iInaLayout != null)
			{
				inaRequestJson.put(InaConventionsDefinition.getInstance().getJsonName(), InaReqFactoryDefinition.INSTANCE.newJson(iInaLayout));
			}

			inaRequestJson.put(InaConventionsDataSource.getInstance().getJsonName(), InaReqFactoryDataSource.INSTANCE.newJson(request.newQueryId()));
			// The outer object holds at most two members: ClientInfo and the entry keyed by the
			// request type.
			inaJsObject.put(inaRequestType.getKey(), inaRequestJson);
			return inaJsObject;
		}


		[LineNumberTable(new byte[] {159, 166, 16})]
		static InaReqFactory()
		{
			instance = new InaReqFactory("INSTANCE", 0);
			// enumValues is filled after instance is created, so the array holds the constructed
			// constant.
			enumValues = new InaReqFactory[] {INSTANCE};
		}


		[LineNumberTable(1)]
		public static InaReqFactory[] values()
		{
			InaReqFactory[] source = enumValues;
			int length = source.Length;
			// A copy is returned so that callers cannot change the shared enumValues array.
			InaReqFactory[] copy = new InaReqFactory[length];
			System2.arraycopy(source, 0, copy, 0, length);
			return copy;
		}


		[LineNumberTable(1)]
		public static InaReqFactory valueOf(string s)
		{
			// As with Java's Enum.valueOf, a name other than "INSTANCE" raises
			// IllegalArgumentException.
			return (InaReqFactory)Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaReqFactory).TypeHandle), s);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public object newJson(object @object)
		{
			// An argument that is not an IInaRequestExtended fails at this cast.
			return newJson((IInaRequestExtended)@object);
		}

		[System.Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INSTANCE,
		}
	}
}


#pragma warning restore 1718
