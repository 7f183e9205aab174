/*
 * A single-instance enum whose newJson turns an IPolyClientInfo into a JSON object. The object
 * holds the keys Version, Identifier and Component, filled from the app version, app name and app
 * component. The static constructor creates the sole INSTANCE and the values array. values,
 * valueOf and the untyped newJson overload sit on top of java.lang.Enum.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
	/// <summary>
	/// <para>
	/// Singleton for client info.</para>
	/// 
	/// </summary>
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateObject"})]
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/generic/InaReqFactoryClientInfo;>;Lco" +
	                                            "m/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqTemplateObject<Lcom/sap/ip/bi/bic" +
	                                            "s/poly/api/clientinfo/IPolyClientInfo;>;")]
	public sealed class InaReqFactoryClientInfo : java.lang.Enum, IInaReqTemplateObject, IInaReqTemplate, IInaReqTemplateBase
	{
		// Backing field for INSTANCE, set by the static constructor.
		internal static dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo instance;

		// Holds the enum's single constant. values() returns a copy of it.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo[] valueArray;
		
		public static dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo INSTANCE
		{
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return instance;
			}
		}
		
		// With a null clientInfo, the object from the factory is returned without any of the three
		// keys. The key names do not mirror the getters: Identifier carries getAppName.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 157, 102, 102, 114, 114, 146})]
		public global::dramevel.ip.bi.bics.json.api.IJsonObject newJson(dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo clientInfo)
		{
			global::dramevel.ip.bi.bics.json.api.IJsonObject jsonObject = dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.newJsonObject();
			if (clientInfo != null)
			{
				jsonObject.put("Version", clientInfo.getAppVersion());
				jsonObject.put("Identifier", clientInfo.getAppName());
				jsonObject.put("Component", clientInfo.getAppComponent());
			}
			return jsonObject;
		}
		
		// Passes the constant's name and ordinal on to java.lang.Enum.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 9)]
		private InaReqFactoryClientInfo(string text, int num) : base(text, num)
		{
			GC.KeepAlive(this);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 153, 16})]
		static InaReqFactoryClientInfo()
		{
			// instance must be assigned before the array is built, because the array initializer
			// reads the INSTANCE property, which returns this field. In the reverse order the
			// array would hold null.
			dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo.instance = new dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo("INSTANCE", 0);
			dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo.valueArray = new dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo[]
			{
				INSTANCE
			};
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		public static dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo[] values()
		{
			// Each call makes a fresh copy, so callers that modify the returned array leave the
			// stored one intact.
			dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo[] source = valueArray;
			int length = source.Length;
			dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo[] copy = new dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo[length];
			java.lang.System2.arraycopy(source, 0, copy, 0, length);
			return copy;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		public static dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo valueOf(string name)
		{
			// Looks up a constant by name through java.lang.Enum.valueOf. Only "INSTANCE" matches;
			// any other name throws IllegalArgumentException.
			return (dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryClientInfo).TypeHandle), name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object newJson(object clientInfo)
		{
			// The argument must be an IPolyClientInfo or null; anything else throws
			// InvalidCastException. A null argument yields an object without the three keys.
			return newJson((dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo) clientInfo);
		}
        
		[Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum : int
		{
			/// <summary>
			/// Numeric mirror of the constant. 0 matches the ordinal passed in the static
			/// constructor.
			/// </summary>
			INSTANCE = 0,
		}
	}
}
