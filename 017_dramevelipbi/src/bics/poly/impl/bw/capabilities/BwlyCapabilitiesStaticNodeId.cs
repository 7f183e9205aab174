/*
 * Java-style enum with a single constant, INSTANCE, that supplies the node-id rules for a
 * connection type's capabilities. Node ids are built from the node type id and the node name
 * alone, and are reported as inferrable. The static constructor creates the constant before the
 * values array, because the array reads it.
 */
namespace dramevel.ip.bi.bics.poly.impl.bw.capabilities
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using ikvm.runtime;
	using java;

	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/capabilities/BwlyCapabilitiesStaticNodeId;>;Lcom/sap/ip/bi/bics/poly/api/capabilities/connectionType/IPolyCapabilitiesStaticNodeId;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Implements(new string[] {
		"dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticNodeId"
	})]
	public sealed class BwlyCapabilitiesStaticNodeId : java.lang.Enum, dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticNodeId
	{
		internal static BwlyCapabilitiesStaticNodeId instance;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static BwlyCapabilitiesStaticNodeId[] allValues;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureInitialized()
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)5)]
		private BwlyCapabilitiesStaticNodeId(string name, int ordinal) : base(name, ordinal)
		{
            global::System.GC.KeepAlive(this);
		}

		public static BwlyCapabilitiesStaticNodeId INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return instance;
			}
		}

        [LineNumberTable(new byte[] { 159, 148, 48 })]
		static BwlyCapabilitiesStaticNodeId()
		{
			instance = new BwlyCapabilitiesStaticNodeId("INSTANCE", 0);
			allValues = new BwlyCapabilitiesStaticNodeId[] {
				INSTANCE
			};
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)12)]
		public string newNodeId(string dimId, string hierId, string nodeName, string nodeTypeId, bool isParentChild)
		{
			// Joins the node type id, or empty text when it is null, then "!" and the node name;
			// dimId, hierId and isParentChild are ignored. Type "T" and name "N" give "T!N", and a
			// null type gives "!N".
			return new global::java.lang.StringBuilder().append(global::java.lang.String.valueOf(nodeTypeId != null ? nodeTypeId : "")).append("!").append(nodeName).ToString();
		}

		public bool isNodeIdInferrable()
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)1)]
		public static BwlyCapabilitiesStaticNodeId[] values()
		{
			// Returns a fresh copy, so callers cannot change the shared array of constants.
			BwlyCapabilitiesStaticNodeId[] result = new BwlyCapabilitiesStaticNodeId[allValues.Length];
			Array.Copy(allValues, 0, result, 0, allValues.Length);
			return result;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)1)]
		public static BwlyCapabilitiesStaticNodeId valueOf(string s)
		{
			// Looks up a constant by its exact name through Java's Enum.valueOf, which throws
			// IllegalArgumentException for any other name.
			return (BwlyCapabilitiesStaticNodeId) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BwlyCapabilitiesStaticNodeId).TypeHandle), s);
		}

		[Serializable]
		[HideFromJava]
		public enum __Enum {
			/// <summary>
			/// Uses the same number as the constant's ordinal.
			/// </summary>
			INSTANCE = 0,
		}
	}
}
