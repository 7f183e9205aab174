/*
 * Implements a Java-style enum with a single constant, INSTANCE. It provides the fixed hierarchy
 * request objects for ID and text. The static constructor creates INSTANCE with ordinal 0 and
 * records it in VALUES. values() hands out copies of that array, and valueOf looks constants up by
 * name through java.lang.Enum.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.impl.bw.capabilities;

namespace dramevel.ip.bi.bics.poly.impl.bw.capabilities
{
	[Modifiers((Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum))]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticRequestObjectHierarchy" })]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/capabilities/BwlyCapabilitiesStaticRequestObjectHierarchy;>;Lcom/sap/ip/bi/bics/poly/api/capabilities/connectionType/IPolyCapabilitiesStaticRequestObjectHierarchy;")]
	public sealed class BwlyCapabilitiesStaticRequestObjectHierarchy : java.lang.Enum, IPolyCapabilitiesStaticRequestObjectHierarchy
	{
		#region _INNERCLASSINFO_

		[Serializable, HideFromJava]
		public enum __Enum:
		int
		{
			/// <summary>
			/// Mirrors the single constant with the same ordinal, 0.
			/// </summary>
			INSTANCE=0
		}

		#endregion

		internal static BwlyCapabilitiesStaticRequestObjectHierarchy INSTANCE_BackingField;
		public static BwlyCapabilitiesStaticRequestObjectHierarchy INSTANCE { [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava] get { return INSTANCE_BackingField; } }

		[Modifiers((Modifiers.Private | Modifiers.Final | Modifiers.Static | Modifiers.Synthetic))]
		private static BwlyCapabilitiesStaticRequestObjectHierarchy[] VALUES;

		[LineNumberTable(new byte[] { 159, 149, 48 })]
		static BwlyCapabilitiesStaticRequestObjectHierarchy()
		{
			INSTANCE_BackingField = new BwlyCapabilitiesStaticRequestObjectHierarchy("INSTANCE", 0);
			// INSTANCE must be created before this line, or the array would hold null.
			VALUES = new BwlyCapabilitiesStaticRequestObjectHierarchy[]{INSTANCE};
		}

		#region Constructors

		[LineNumberTable(6), MethodImpl(MethodImplOptions.NoInlining)]
		private BwlyCapabilitiesStaticRequestObjectHierarchy(string a, int b) : base(a, b) 
		{
			// Keeps this instance reachable until the end of the constructor.
			GC.KeepAlive(this);
		}

		#endregion

		#region IPolyCapabilitiesStaticRequestObjectHierarchy Methods

		[LineNumberTable(11), MethodImpl(MethodImplOptions.NoInlining)]
		public IPolyRequestObject getIdHierarchyRequestObject()
		{
			// Both getters return shared singletons, so every caller gets the same request object.
			return BwlyRequestObjectHierarchyId.INSTANCE;
		}

		[LineNumberTable(16), MethodImpl(MethodImplOptions.NoInlining)]
		public IPolyRequestObject getTextHierarchyRequestObject()
		{
			return BwlyRequestObjectHierarchyText.INSTANCE;
		}

		#endregion

		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static BwlyCapabilitiesStaticRequestObjectHierarchy[] values()
		{
			BwlyCapabilitiesStaticRequestObjectHierarchy[] allValues = VALUES;
			int start = 0;
			int length;
			// Copies the array so a caller that changes the result cannot alter VALUES. With one
			// constant, the copy has length 1.
			BwlyCapabilitiesStaticRequestObjectHierarchy[] array = new BwlyCapabilitiesStaticRequestObjectHierarchy[length = allValues.Length];
			BwlyCapabilitiesStaticRequestObjectHierarchy[] result = array;
			java.lang.System2.arraycopy(allValues, start, array, 0, length);
			return result;
		}

		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static BwlyCapabilitiesStaticRequestObjectHierarchy valueOf(string text)
		{
			// Resolves by constant name. java.lang.Enum.valueOf throws IllegalArgumentException
			// for an unknown name and NullPointerException for null.
			return (BwlyCapabilitiesStaticRequestObjectHierarchy)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BwlyCapabilitiesStaticRequestObjectHierarchy).TypeHandle), text);
		}
	}
}
