/*
 * A single-member enumeration, INSTANCE, that builds hierarchy node identifiers from a dimension
 * id, a hierarchy id and a node name. The static constructor creates the one instance and the
 * private values array. values returns a fresh copy of that array, and valueOf resolves a name
 * through the Java enum lookup. newNodeId uses a bracketed, dot-separated format with a separate
 * form for parent-child hierarchies, and isNodeIdInferrable returns true.
 */
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.impl.boc.capabilities
{
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticNodeId" })]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/boc/capabilities/BoclyCapabilitiesStaticNodeId;>;Lcom/sap/ip/bi/bics/poly/api/capabilities/connectionType/IPolyCapabilitiesStaticNodeId;")]
	public sealed class BoclyCapabilitiesStaticNodeId : java.lang.Enum, IPolyCapabilitiesStaticNodeId
	{
		internal static BoclyCapabilitiesStaticNodeId instance;

		[Modifiers(Modifiers.Final | Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static BoclyCapabilitiesStaticNodeId[] enumValues;

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void __clinit()
		{
		}

		public static BoclyCapabilitiesStaticNodeId INSTANCE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return instance;
			}
		}

		[LineNumberTable(5)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private BoclyCapabilitiesStaticNodeId(string name, int ordinal)
			: base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[] { 159, 148, 48 })]
		static BoclyCapabilitiesStaticNodeId()
		{
			instance = new BoclyCapabilitiesStaticNodeId("INSTANCE", 0);
			enumValues = new BoclyCapabilitiesStaticNodeId[1] { INSTANCE };
		}

		[LineNumberTable(new byte[] { 159, 140, 131, 127, 17, 134, 159, 14, 103, 162 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string newNodeId(string dimId, string hierId, string nodeName, string nodeTypeId, bool isParentChild)
		{
			// The flag is turned into 0 or 1, and the tests below branch on that number.
			int parentChild = (isParentChild ? 1 : 0);
			string prefix = new java.lang.StringBuilder("[").append(dimId).append("].[").append(hierId).append("].")
				.ToString();
			// Parent-child form: dimId D, hierId H and nodeName N give "[D].[H].&[N]"; nodeTypeId
			// is not used in this branch.
			if (parentChild != 0)
			{
				return new java.lang.StringBuilder(java.lang.String.valueOf((object)prefix)).append("&[")
					.append(nodeName)
					.append("]")
					.ToString();
			}
			// Outside the parent-child case the type id is required, so a null type id returns
			// null instead of a partial identifier.
			if (nodeTypeId == null)
			{
				return null;
			}
			// Typed form: with type id T the result is "[D].[H].[T].[N]", the prefix followed by
			// the bracketed type and the bracketed node name.
			return new java.lang.StringBuilder(java.lang.String.valueOf((object)prefix)).append("[")
				.append(nodeTypeId)
				.append("].")
				.append("[")
				.append(nodeName)
				.append("]")
				.ToString();
		}

		public bool isNodeIdInferrable()
		{
			return true;
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BoclyCapabilitiesStaticNodeId[] values()
		{
			BoclyCapabilitiesStaticNodeId[] array = enumValues;
			int start = 0;
			int length = array.Length;
			BoclyCapabilitiesStaticNodeId[] array2 = new BoclyCapabilitiesStaticNodeId[length];
			// The copy means a caller who changes the returned array leaves the stored values
			// unchanged for later calls.
			Array.Copy(array, start, array2, 0, length);
			BoclyCapabilitiesStaticNodeId[] array3 = array2;
			return array3;
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BoclyCapabilitiesStaticNodeId valueOf(string s)
		{
			return (BoclyCapabilitiesStaticNodeId)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BoclyCapabilitiesStaticNodeId).TypeHandle), s);
		}

		// Mirrors the single member as a .NET enum value with the same ordinal, 0.
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INSTANCE = 0
		}
	}
}
