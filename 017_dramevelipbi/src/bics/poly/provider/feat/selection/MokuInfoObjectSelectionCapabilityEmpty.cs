/*
 * Models a Java-style enum with one constant, INSTANCE, which is a selection capability that
 * offers nothing. Every list query returns an empty list, attribute capabilities come back null,
 * and supports answers false. The static constructor creates INSTANCE with ordinal 0 and stores it
 * in enumValues. values() hands out copies of that array, and valueOf resolves names through
 * java.lang.Enum.valueOf.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.selection
{
	[IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities"})]
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Super)]
	[IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/feat/selection/MokuInfoObjectSelectionCapabilityEmpty;>;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderSelectionCapabilities;")]
	public sealed class MokuInfoObjectSelectionCapabilityEmpty : java.lang.Enum, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
	{
		// The one constant, created by the static constructor and exposed read-only through
		// INSTANCE.
		internal static dramevel.ip.bi.bics.poly.provider.feat.selection.MokuInfoObjectSelectionCapabilityEmpty instance;
		// Backing array for values(). It is never handed out directly, so its contents stay fixed.
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		private static dramevel.ip.bi.bics.poly.provider.feat.selection.MokuInfoObjectSelectionCapabilityEmpty[] enumValues;
		// The body is empty, but calling it makes C# run the static constructor before the first
		// static member access, so instance is set afterwards.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ensureInitialized()
		{
		}
		public static dramevel.ip.bi.bics.poly.provider.feat.selection.MokuInfoObjectSelectionCapabilityEmpty INSTANCE
		{
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
			[IKVM.Attributes.HideFromJava]
			get
			{
				return instance;
			}
		}
		// Private, so the static constructor is the only place an instance is made; the name and
		// ordinal go to java.lang.Enum.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(12)]
		private MokuInfoObjectSelectionCapabilityEmpty(string name, int ordinal)
			: base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 156, 16})]
		static MokuInfoObjectSelectionCapabilityEmpty()
		{
			// The name "INSTANCE" is the one valueOf matches, and ordinal 0 equals
			// __Enum.INSTANCE.
			instance = new dramevel.ip.bi.bics.poly.provider.feat.selection.MokuInfoObjectSelectionCapabilityEmpty("INSTANCE", 0);
			// Reads the INSTANCE property, which returns instance, so this must follow the line
			// above; otherwise the array would hold null.
			enumValues = new dramevel.ip.bi.bics.poly.provider.feat.selection.MokuInfoObjectSelectionCapabilityEmpty[]{INSTANCE};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		[IKVM.Attributes.LineNumberTable(18)]
		public java.util.List getSupportedLiteralPresentations()
		{
			// Collections.emptyList gives an immutable list, so a caller that tries to add to it
			// gets UnsupportedOperationException.
			return java.util.Collections.emptyList();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(23)]
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/IProviderAttribute;>;")]
		public java.util.List getAttributesForSelection()
		{
			return java.util.Collections.emptyList();
		}
		// Returns null rather than an empty capability object, so callers must check before use.
		public dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getAttributeSelectionCapabilities(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute attribute)
		{
			return null;
		}
		// Answers false for every capability, null included.
		public bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			return false;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapabilitiesCapability;>;")]
		[IKVM.Attributes.LineNumberTable(38)]
		public java.util.List getSupportedCapabilities()
		{
			return java.util.Collections.emptyList();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		public static dramevel.ip.bi.bics.poly.provider.feat.selection.MokuInfoObjectSelectionCapabilityEmpty[] values()
		{
			// Copies into a fresh array so a caller that overwrites entries cannot change
			// enumValues; here the length is always 1.
			int length = enumValues.Length;
			dramevel.ip.bi.bics.poly.provider.feat.selection.MokuInfoObjectSelectionCapabilityEmpty[] copy = new dramevel.ip.bi.bics.poly.provider.feat.selection.MokuInfoObjectSelectionCapabilityEmpty[length];
			java.lang.System2.arraycopy(enumValues, 0, copy, 0, length);
			return copy;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		public static dramevel.ip.bi.bics.poly.provider.feat.selection.MokuInfoObjectSelectionCapabilityEmpty valueOf(string name)
		{
			// Looks the name up among this enum's constants: "INSTANCE" yields instance, and any
			// other name makes java.lang.Enum.valueOf throw IllegalArgumentException.
			return (dramevel.ip.bi.bics.poly.provider.feat.selection.MokuInfoObjectSelectionCapabilityEmpty)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.provider.feat.selection.MokuInfoObjectSelectionCapabilityEmpty).TypeHandle), name);
		}
		[System.Serializable]
		[IKVM.Attributes.HideFromJava]
		public enum __Enum : int
		{
			INSTANCE = 0
		}
	}
}
