/*
 * Single-constant enum that picks which calculation factory a query view gets, based on the
 * query's measure capabilities. The static constructor creates INSTANCE and stores it both in
 * s_instance and in the s_values array. values returns a copy of that array, and valueOf resolves
 * a name through the Java enum lookup. newCalculationFactory builds a new factory on each call.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.calculation
{
	
	[IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/calculation/MokuFactoryOfCalculationFactories;>;")]
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
	public sealed class MokuFactoryOfCalculationFactories : java.lang.Enum
	{
		
		internal static MokuFactoryOfCalculationFactories s_instance;
		
		/// <summary>
		/// Backing array for values. It is cloned on every call, so callers cannot alter the enum's
		/// own array.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		private static MokuFactoryOfCalculationFactories[] s_values;
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void __clinit()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(7)]
		private MokuFactoryOfCalculationFactories(string name, int ordinal) : 
				base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}
		
		public static MokuFactoryOfCalculationFactories INSTANCE
		{
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum), IKVM.Attributes.HideFromJava]
			get
			{
				return s_instance;
			}
		}
		
		
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 151, 16 })]
		static MokuFactoryOfCalculationFactories()
		{
			// valueOf finds this constant by the name string given here, and the ordinal 0 matches
			// the __Enum member.
			s_instance = new MokuFactoryOfCalculationFactories("INSTANCE", 0);
			// Reads INSTANCE, which returns s_instance. This line must therefore stay after the
			// assignment above, or the array would hold null.
			s_values = new MokuFactoryOfCalculationFactories[]{INSTANCE};
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 154, 107, 143 })]
		public IMokuCalculationFactory newCalculationFactory(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv, dramevel.ip.bi.bics.poly.api.capabilities.query.IPolyCapabilitiesFromQueryMeasures capabilities)
		{
			// Reserved naming is checked first, and only then are the reserved names fetched and
			// handed to the reserved-ids factory. Otherwise the query view alone goes to the
			// unreserved-ids factory. Neither result is cached.
			if (capabilities.useReservedNamesForRuntimeMeasureCreation())
			{
				return new MokuCalculationFactoryReservedIds(qv, capabilities.getReservedNamesForRuntimeMeasureCreation());
			}
			return new dramevel.ip.bi.bics.poly.provider.obj.measure.formula.MokuCalculationFactoryUnreservedIds(qv);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		public static MokuFactoryOfCalculationFactories[] values()
		{
			// Clone gives each caller a fresh one-element array.
			return (MokuFactoryOfCalculationFactories[]) MokuFactoryOfCalculationFactories.s_values.Clone();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		public static MokuFactoryOfCalculationFactories valueOf(string s)
		{
			// A name other than "INSTANCE" makes the Java enum lookup throw
			// IllegalArgumentException instead of returning null.
			return (MokuFactoryOfCalculationFactories) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuFactoryOfCalculationFactories).TypeHandle), s);
		}
		
		[System.Serializable]
		[IKVM.Attributes.HideFromJava]
		public enum __Enum : int
		{
			
			/// <summary>
			/// Mirrors the single Java constant under the same name and ordinal, 0.
			/// </summary>
			INSTANCE = 0,
		}
	}
}
