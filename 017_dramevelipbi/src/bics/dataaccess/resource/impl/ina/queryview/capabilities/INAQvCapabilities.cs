/*
 * Java-style enum with a single constant that answers capability queries, and its only answer is
 * the condition capabilities singleton. The static constructor creates INSTANCE with ordinal 0
 * along with the backing array behind values. valueOf resolves names through java.lang.Enum.
 */
using java.lang;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.capabilities
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCapabilities"
	}), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/capabilities/INAQvCapabilities;>;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCapabilities;")]
	public sealed class INAQvCapabilities : java.lang.Enum, IProviderQvCapabilities
	{
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void staticInit()
		{
		}

		public static INAQvCapabilities INSTANCE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get
			{
				return INAQvCapabilities.instanceValue;
			}
		}

		internal static INAQvCapabilities instanceValue;

		// Backing array for values; it is never handed out directly.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static INAQvCapabilities[] enumValues;

		[LineNumberTable(new byte[]
		{
			159,
			150,
			16
		})]
		static INAQvCapabilities()
		{
			INAQvCapabilities.instanceValue = new INAQvCapabilities("INSTANCE", 0);
			INAQvCapabilities.enumValues = new INAQvCapabilities[]
			{
				INAQvCapabilities.INSTANCE
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(6)]
		private INAQvCapabilities(string text, int n) : base(text, n)
		{
			GC.KeepAlive(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(12)]
		public IProviderQvCapabilitiesConditions getConditionCapabilities()
		{
			// Keeps no per-call state; every caller receives whatever
			// INAQvCapabilitiesConditions.INSTANCE holds.
			return INAQvCapabilitiesConditions.INSTANCE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static INAQvCapabilities[] values()
		{
			// Copies the backing array so callers can change the result without affecting later
			// values calls; with one constant the copy has length 1.
			INAQvCapabilities[] array = INAQvCapabilities.enumValues;
			int length = array.Length;
			INAQvCapabilities[] result = new INAQvCapabilities[length];
			System2.arraycopy(array, 0, result, 0, length);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static INAQvCapabilities valueOf(string name)
		{
			// Only the name INSTANCE resolves; any other name makes java.lang.Enum.valueOf throw
			// IllegalArgumentException, and a null name throws NullPointerException.
			return (INAQvCapabilities)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(INAQvCapabilities).TypeHandle), name);
		}
	}
}
