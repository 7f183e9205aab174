/*
 * Singleton enum with one constant, INSTANCE, at ordinal 0. When callers ask whether result set
 * sorting is supported, the answer is always false.
 */
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.impl.boc.capabilities
{
	/// <summary>
	/// Single-instance enum: this connection type does not sort members within the result set.
	/// </summary>
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticMemberSorting" })]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/boc/capabilities/BoclyCapabilitiesStaticMemberSorting;>;Lcom/sap/ip/bi/bics/poly/api/capabilities/connectionType/IPolyCapabilitiesStaticMemberSorting;")]
	public sealed class BoclyCapabilitiesStaticMemberSorting : java.lang.Enum, IPolyCapabilitiesStaticMemberSorting
	{
		// Created in the field initializer, so the INSTANCE property and values() return this one
		// object.
		private static readonly BoclyCapabilitiesStaticMemberSorting instance = new BoclyCapabilitiesStaticMemberSorting("INSTANCE", 0);

		public static BoclyCapabilitiesStaticMemberSorting INSTANCE
		{
			[HideFromJava]
			get
			{
				return instance;
			}
		}

		private BoclyCapabilitiesStaticMemberSorting(string name, int ordinal) : base(name, ordinal)
		{
		}

		public bool supportsResultSetSorting()
		{
			// A fixed answer; no state or connection is checked.
			return false;
		}

		public static BoclyCapabilitiesStaticMemberSorting[] values()
		{
			// A new one-element array is built on each call, so callers may change it freely.
			return new BoclyCapabilitiesStaticMemberSorting[] { instance };
		}
	}
}
