/*
 * A Java-style enum with one constant that gives fixed answers on static selection capabilities.
 * String range and node selection are supported, and measure-structure pattern selection is not.
 * The static constructor builds the constant and the array behind values(), which returns a fresh
 * copy on each call. valueOf looks up a constant by name through the base enum lookup.
 */
namespace dramevel.ip.bi.bics.poly.impl.bw.capabilities
{
	[IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/capabilities/BwlyCapabilitiesStaticSelection;>;Lcom/sap/ip/bi/bics/poly/api/capabilities/connectionType/IPolyCapabilitiesStaticSelection;")]
	[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
	[IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticSelection" })]
	public sealed class BwlyCapabilitiesStaticSelection : java.lang.Enum, dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticSelection
	{
		// Set once in the static constructor. The INSTANCE property returns it.
		internal static BwlyCapabilitiesStaticSelection instanceValue;
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		private static BwlyCapabilitiesStaticSelection[] allValues;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(5)]
		private BwlyCapabilitiesStaticSelection(string name, int ordinal) : base(name, ordinal)
		{
			System.GC.KeepAlive((object) this);
		}
		public static BwlyCapabilitiesStaticSelection INSTANCE
		{
			[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			[IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return instanceValue;
			}
		}
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 148, 48 })]
		static BwlyCapabilitiesStaticSelection()
		{
			// Builds the only constant, with ordinal 0.
			instanceValue = new BwlyCapabilitiesStaticSelection("INSTANCE", 0);
			// Must run after the assignment above, because INSTANCE reads instanceValue. If the
			// order were reversed, the array would hold null.
			allValues = new BwlyCapabilitiesStaticSelection[]{INSTANCE};
		}
		public bool supportsStringRangeSelection()
		{
			// These answers are the same for every call and never depend on state.
			return true;
		}
		public bool supportsNodeSelection()
		{
			return true;
		}
		public bool supportsMeasureStructurePatternSelection()
		{
			return false;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(1)]
		public static BwlyCapabilitiesStaticSelection[] values()
		{
			// Because this is a copy, a caller that overwrites an entry in the returned array
			// leaves later values() results unchanged.
			BwlyCapabilitiesStaticSelection[] copy = new BwlyCapabilitiesStaticSelection[allValues.Length];
			java.lang.System2.arraycopy((object) allValues, 0, (object) copy, 0, copy.Length);
			return copy;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(1)]
		public static BwlyCapabilitiesStaticSelection valueOf(string s)
		{
			// Only the name "INSTANCE" resolves. The base enum lookup throws
			// IllegalArgumentException for any other name and NullPointerException for null.
			return (BwlyCapabilitiesStaticSelection) (object) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BwlyCapabilitiesStaticSelection).TypeHandle), s);
		}
		[System.Serializable]
		[IKVM.Attributes.HideFromJavaAttribute]
		public enum __Enum : int
		{
			/// <summary>
			/// Matches the constant's ordinal of 0.
			/// </summary>
			INSTANCE = 0,
		}
	}
}
