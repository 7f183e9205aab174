/*
 * Single-constant enum that serves as a request template. It turns a set of capability types into
 * a JSON array that holds their names. The typed newJson does the conversion, and the object
 * overload casts its argument and forwards to it. The values and valueOf methods give the usual
 * enum lookup over the one constant.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.ina.req.api.type;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory;
using dramevel.ip.bi.bics.poly.ina.req.impl.service;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateArray" })]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/generic/InaReqFactoryCapabilities;>;Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqTemplateArray<Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;>;")]
	public sealed class InaReqFactoryCapabilities : Enum, IInaReqTemplateArray, IInaReqTemplate, IInaReqTemplateBase
	{
		[System.Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INSTANCE = 0
		}

		// The only constant, created during static initialization, with ordinal 0.
		internal static InaReqFactoryCapabilities instance = new InaReqFactoryCapabilities("INSTANCE", 0);

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaReqFactoryCapabilities[] enumValues = new InaReqFactoryCapabilities[1] { INSTANCE };

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void staticInit()
		{
		}

		public static InaReqFactoryCapabilities INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return instance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 157, 102, 120, 45, 168
		})]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;)Lcom/sap/ip/bi/bics/json/api/IJsonArray;")]
		public IJsonArray newJson(Set capabilities)
		{
			IJsonArray iJsonArray = InaReqJsonServiceFactory.newJsonArray();
			// Names are added in the order the set's iterator returns them. An empty set gives an
			// empty array, and a null set throws when iterator is called.
			Iterator iterator = capabilities.iterator();
			while (iterator.hasNext())
			{
				InaCapabilityType inaCapabilityType = (InaCapabilityType)iterator.next();
				// Only the name of each capability is written, not the object.
				iJsonArray.put(inaCapabilityType.getName());
			}
			return iJsonArray;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(10)]
		private InaReqFactoryCapabilities(string name, int ordinal)
			: base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[]
		{
			159, 153, 48
		})]
		static InaReqFactoryCapabilities()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static InaReqFactoryCapabilities[] values()
		{
			// Returns a fresh copy, so changes made by a caller cannot affect the stored
			// constants.
			InaReqFactoryCapabilities[] array = new InaReqFactoryCapabilities[enumValues.Length];
			System2.arraycopy(enumValues, 0, array, 0, enumValues.Length);
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static InaReqFactoryCapabilities valueOf(string s)
		{
			// Delegates to the Java enum lookup, which throws IllegalArgumentException for any
			// name other than "INSTANCE".
			return (InaReqFactoryCapabilities)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaReqFactoryCapabilities).TypeHandle), s);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object newJson(object o)
		{
			// Overload that takes an object and casts it to Set. An argument of any other type
			// fails the cast before a JSON array is built.
			return newJson((Set)o);
		}
	}
}
