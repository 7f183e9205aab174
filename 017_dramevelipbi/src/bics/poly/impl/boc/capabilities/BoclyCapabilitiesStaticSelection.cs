/*
 * Single-constant Java-style enum that serves as a stateless singleton, reached through INSTANCE,
 * implementing IPolyCapabilitiesStaticSelection. Each of its three capability checks returns true
 * unconditionally, so string-range, node and measure-structure-pattern selections are all reported
 * as supported. The static constructor creates the one constant with ordinal 0 and then builds
 * allValues, which values() copies and valueOf() searches by name.
 */
using System;
using java;

namespace dramevel.ip.bi.bics.poly.impl.boc.capabilities
{
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/boc/capabilities/BoclyCapabilitiesStaticSelect" +
		"ion;>;Lcom/sap/ip/bi/bics/poly/api/capabilities/connectionType/IPolyCapabilitiesStat" +
		"icSelection;")]
	[global::IKVM.Attributes.Implements(new global::System.String[] { "dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticSelection" })]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class BoclyCapabilitiesStaticSelection : global::java.lang.Enum, global::dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticSelection
	{
		// The only instance; assigned once in the static constructor and returned by the INSTANCE
		// property.
		internal static global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection instance;

		// Has one element, so values() always returns a one-element array.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection[] allValues;

		// Has an empty body; calling it only makes sure the static constructor has run.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void staticInitializer()
		{
		}

		public static global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection INSTANCE
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection.instance;
			}
		}

		// Private, so the INSTANCE constant is the only value. The name and ordinal go straight to
		// java.lang.Enum, and the instance holds no other state.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)5)]
		private BoclyCapabilitiesStaticSelection(global::System.String a, int b)
			: base(a, b)
		{
			// Keeps the new instance reachable to the end of the constructor.
			global::System.GC.KeepAlive(this);
		}

		// The instance field must be set before allValues is built, because the array reads it
		// through the INSTANCE property.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			148,
			48
		})]
		static BoclyCapabilitiesStaticSelection()
		{
			global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection.instance = new global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection("INSTANCE", 0);
			global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection.allValues = new global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection[]
			{
				global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection.INSTANCE
			};
		}

		// Returns true with no check of any query or connection state; the same holds for the next
		// two methods.
		public bool supportsStringRangeSelection()
		{
			return true;
		}

		public bool supportsNodeSelection()
		{
			return true;
		}

		public bool supportsMeasureStructurePatternSelection()
		{
			return true;
		}

		// Copies the one-element array on each call, so changing the result leaves allValues
		// untouched.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)1)]
		public static global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection[] values()
		{
			global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection[] source = global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection.allValues;
			global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection[] array = new global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection[source.Length];
			global::java.lang.System2.arraycopy((object)source, 0, (object)array, 0, array.Length);
			return array;
		}

		// Only the exact name "INSTANCE" succeeds; as with java.lang.Enum.valueOf, any other name
		// raises IllegalArgumentException.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)1)]
		public static global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection valueOf(global::System.String s)
		{
			return (global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection).TypeHandle), s);
		}

		// Plain .NET mirror whose single member has the value 0, matching the constant's ordinal.
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			INSTANCE
		}
	}
}
