/*
 * Builds the JSON object for a member request from an IInaRequestExtended. As a single-constant
 * Java-style enum, INSTANCE is its only instance. newJson creates an outer object with optional
 * ClientInfo, then nests a body under the request type's key. The body holds capabilities, an
 * optional definition built from the layout and a data source built from a new query id. Each part
 * comes from another factory's INSTANCE, and every JSON object comes from
 * InaReqJsonServiceFactory, so a service must be set there first or newJson throws
 * IllegalStateException.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic;
using dramevel.ip.bi.bics.poly.ina.req.impl.service;
using dramevel.ip.bi.bics.poly.ina.req.impl.type;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.member
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/member/InaReqMemberFacto" +
		"ry;>;Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqRootFactory;")]
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqRootFactory"
	})]
	public sealed class InaReqMemberFactory : global::java.lang.Enum, global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqRootFactory, IInaReqTemplateObject, IInaReqTemplate, IInaReqTemplateBase
	{
		// Sole constant, created in the static constructor and exposed as INSTANCE.
		internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory instance;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory[] enumValues;

		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory INSTANCE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory.instance;
			}
		}

		// Private, so no instance other than INSTANCE can exist.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(18)]
		private InaReqMemberFactory(string name, int ordinal) : base(name, ordinal)
		{
			global::System.GC.KeepAlive(this);
		}

		// For a request with client info, the shape is {"ClientInfo": …, <request type key>:
		// {"Capabilities": …, <definition name>: …, <data source name>: …}}, and the definition
		// entry appears only when a layout exists.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			165,
			134,
			107,
			156,
			103,
			134,
			124,
			103,
			102,
			156,
			159,
			2,
			142
		})]
		public global::dramevel.ip.bi.bics.json.api.IJsonObject newJson(global::dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaRequestExtended request)
		{
			global::dramevel.ip.bi.bics.json.api.IJsonObject result = global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.newJsonObject();
			// ClientInfo is optional: when it is null the key is left out entirely rather than
			// written as null.
			if (request.getClientInfo() != null)
			{
				result.put("ClientInfo", global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo.INSTANCE.newJson(request.getClientInfo()));
			}

			InaJsRequestType requestType = request.getRequestType();
			global::dramevel.ip.bi.bics.json.api.IJsonObject requestBody = global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.newJsonObject();
			// Capabilities is always written, with whatever getCapabilities returns passed to the
			// capabilities factory.
			requestBody.put("Capabilities", global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryCapabilities.INSTANCE.newJson(request.getCapabilities()));
			// Called once and kept in a local, so the null check and the definition entry use the
			// same layout object.
			global::dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLayout layout = request.newLayout();
			if (layout != null)
			{
				// The key is not a literal but the JSON name from the definition conventions, so
				// changing that convention renames this entry.
				requestBody.put(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDefinition.getInstance().getJsonName(), global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDefinition.INSTANCE.newJson(layout));
			}

			// The data source entry is always present and built from newQueryId, called once for
			// each newJson call.
			requestBody.put(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDataSource.getInstance().getJsonName(), global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource.INSTANCE.newJson(request.newQueryId()));
			// The whole body sits under the request type's key, so the outer object holds at most
			// two entries: ClientInfo and this one.
			result.put(requestType.getKey(), requestBody);
			return result;
		}

		// Creates the only constant with name "INSTANCE" and ordinal 0, then the one-element array
		// values() copies from.
		[LineNumberTable(new byte[]
		{
			159,
			161,
			48
		})]
		static InaReqMemberFactory()
		{
			global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory.instance = new global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory("INSTANCE", 0);
			global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory.enumValues = new global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory[]
			{
				global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory.INSTANCE
			};
		}

		// Returns a new one-element array each time, so the shared array is never exposed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory[] values()
		{
			global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory[] source = global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory.enumValues;
			global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory[] copy = new global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory[source.Length];
			global::java.lang.System2.arraycopy(source, 0, copy, 0, source.Length);
			return copy;
		}

		// Only "INSTANCE" is accepted; other names make java.lang.Enum.valueOf throw
		// IllegalArgumentException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory valueOf(string name)
        {
            return (global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.member.InaReqMemberFactory).TypeHandle), name);
        }

		// Untyped entry point that casts to IInaRequestExtended and forwards. An argument of
		// another type fails the cast, and a null one passes it but then fails at getClientInfo.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public object newJson(object o)
		{
			return this.newJson((global::dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaRequestExtended)o);
		}
	}
}
