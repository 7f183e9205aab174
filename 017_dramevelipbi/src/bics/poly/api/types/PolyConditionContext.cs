using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
namespace dramevel.ip.bi.bics.poly.api.types
{
	/// <summary> Provides the possible conditioning contexts.
	/// For example, "Conditional Lookup" defines how conditional is performed (e.g. all member's
	/// restricted values combine to get one list of formulas applied, or each member's restricted values
	/// individually produce a list of formulas that is applied against the specific member). The choice of
	/// condition context can affect query results.<p>
	/// </p></summary>
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyConditionContext;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	sealed public class PolyConditionContext:java.lang.Enum
	{
        internal static PolyConditionContext characteristics;
        internal static PolyConditionContext allCombined;
        internal static PolyConditionContext eachIndependent;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static PolyConditionContext[] allValues;

		public static PolyConditionContext CHARACTERISTICS
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return characteristics;
			}
		}

		public static PolyConditionContext ALL_COMBINED
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return allCombined;
			}
		}

		public static PolyConditionContext EACH_INDEPENDENT
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return eachIndependent;
			}
		}

		[LineNumberTable(3)]
        [MethodImpl(MethodImplOptions.NoInlining)]
		private PolyConditionContext(System.String value, int ordinal):base(value, ordinal)
        {
            GC.KeepAlive(this);
        }

		/// <summary>
		/// The constants are built once in declaration order, with ordinals 0 to 2, before
		/// allValues collects them.
		/// </summary>
		[LineNumberTable(new byte[] {159, 146, 112, 112, 240, 61})]
		static PolyConditionContext()
		{
            characteristics = new PolyConditionContext(@"CHARACTERISTICS", 0);
            allCombined = new PolyConditionContext(@"ALL_COMBINED", 1);
            eachIndependent = new PolyConditionContext(@"EACH_INDEPENDENT", 2);
            allValues = new PolyConditionContext[]{characteristics, allCombined, eachIndependent};
		}
		
        /// <summary>
        /// Returns a fresh copy each call, so callers cannot change the shared allValues array.
        /// </summary>
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static PolyConditionContext[] values()
		{
			PolyConditionContext[] source = allValues;
			int len = source.Length;
			PolyConditionContext[] ret = new PolyConditionContext[len];
			System.Array.Copy(source, 0, ret, 0, len);
			return ret;
		}
		
        /// <summary>
        /// Looks up a constant by its exact name, such as "ALL_COMBINED". Names that don't match
        /// are handled by java.lang.Enum.valueOf.
        /// </summary>
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PolyConditionContext valueOf(System.String s)
		{
			return (PolyConditionContext) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolyConditionContext).TypeHandle), s);
		}

		/// <summary>
		/// Mirrors the constants in the same order, so each __Enum value equals the ordinal of the
		/// matching constant.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			CHARACTERISTICS,
			ALL_COMBINED,
			EACH_INDEPENDENT,
		}
	}
}
