/*
 * A capability object with exactly one constant, in the style of a Java enum, that answers
 * read-mode capability queries. getSupportedReadModes reports three read modes: MASTER, BOOKED and
 * DIMENSION_TABLE. supportsResultSetAccessModes reports that result set access modes are not
 * supported. The static constructor builds the single constant and the values array that values()
 * and valueOf work from.
 */
using java;
using java.util;
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using dramevel.ip.bi.bics.poly.api.types;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;



namespace dramevel.ip.bi.bics.poly.impl.bw.capabilities
{
	[Implements(new String[]{"dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticReadMode"})]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/capabilities/BwlyCapabilitiesStaticReadMode;>;Lcom/sap/ip/bi/bics/poly/api/capabilities/connectionType/IPolyCapabilitiesStaticReadMode;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class BwlyCapabilitiesStaticReadMode : java.lang.Enum, IPolyCapabilitiesStaticReadMode
	{
		// The one constant. It is set once in the static constructor and exposed through INSTANCE.
		internal static BwlyCapabilitiesStaticReadMode instance;

		// Backing array for values(). It is never handed out directly, so callers cannot replace
		// its element.
		[Signature("[Lcom/sap/ip/bi/bics/poly/impl/bw/capabilities/BwlyCapabilitiesStaticReadMode;"), Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static | Modifiers.Synthetic)]
		private static BwlyCapabilitiesStaticReadMode[] dramevel_ip_bi_bics_poly_impl_bw_capabilities_BwlyCapabilitiesStaticReadMode_Values;


		[LineNumberTable(9), MethodImpl(MethodImplOptions.NoInlining)]
		private BwlyCapabilitiesStaticReadMode(String name, int ordinal) : base(name, ordinal)
        {
			GC.KeepAlive(this);
		}


		public static BwlyCapabilitiesStaticReadMode INSTANCE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return instance;
			}
		}


        [LineNumberTable(new byte[]{159, 153, 16})]
        static BwlyCapabilitiesStaticReadMode()
        {
            // The constant must be created before the array below is filled, because the array
            // reads it through INSTANCE; in the reverse order the array would hold null.
            instance = new BwlyCapabilitiesStaticReadMode("INSTANCE", 0);
            dramevel_ip_bi_bics_poly_impl_bw_capabilities_BwlyCapabilitiesStaticReadMode_Values = new BwlyCapabilitiesStaticReadMode[]{
					INSTANCE
				};
		}


		// Each call wraps a new array with Arrays.asList, giving a fixed-size list that callers
		// can read but cannot grow or shrink.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyReadMode;>;"), LineNumberTable(15), MethodImpl(MethodImplOptions.NoInlining)]
		public List getSupportedReadModes()
		{
			return Arrays.asList(new PolyReadMode[]{PolyReadMode.MASTER, PolyReadMode.BOOKED, PolyReadMode.DIMENSION_TABLE});
		}


		public bool supportsResultSetAccessModes()
		{
			return false;
		}


		// Returns a fresh copy of the one-element backing array on every call, so changes a caller
		// makes to the result never reach the shared array.
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static BwlyCapabilitiesStaticReadMode[] values()
		{
			BwlyCapabilitiesStaticReadMode[] dramevel_ip_bi_bics_poly_impl_bw_capabilities_BwlyCapabilitiesStaticReadMode_Values = BwlyCapabilitiesStaticReadMode.dramevel_ip_bi_bics_poly_impl_bw_capabilities_BwlyCapabilitiesStaticReadMode_Values;
			BwlyCapabilitiesStaticReadMode[] objArray = dramevel_ip_bi_bics_poly_impl_bw_capabilities_BwlyCapabilitiesStaticReadMode_Values;
			int srcPos = 0;
			int length;
			BwlyCapabilitiesStaticReadMode[] array2 = new BwlyCapabilitiesStaticReadMode[length = objArray.Length];
			BwlyCapabilitiesStaticReadMode[] converted = array2;
			java.lang.System2.arraycopy(dramevel_ip_bi_bics_poly_impl_bw_capabilities_BwlyCapabilitiesStaticReadMode_Values, srcPos, array2, 0, length);
			return converted;
		}


		// Looks up the constant by its exact name through java.lang.Enum.valueOf, so only
		// "INSTANCE" matches; any other name makes that lookup throw.
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static BwlyCapabilitiesStaticReadMode valueOf(String name)
		{
			return (BwlyCapabilitiesStaticReadMode) java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(BwlyCapabilitiesStaticReadMode).TypeHandle), name);
		}
	}
}
