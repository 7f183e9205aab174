/*
 * Wraps a result-set data cell together with a currency unit. The wrapper is chosen by the cell's
 * runtime type: planning cells get a planning-aware wrapper, and every other cell gets the plain
 * one. The factory method is static, so the single INSTANCE constant serves only the enum members.
 * The static constructor creates that constant and the s_values array, which values copies.
 */
namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit
{
	
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
	[IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/unit/MokuDataCellWithUnitFactory;>;")]
	public sealed class MokuDataCellWithUnitFactory : java.lang.Enum
	{
		
		internal static MokuDataCellWithUnitFactory s_instance;
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		private static MokuDataCellWithUnitFactory[] s_values;
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void __clinit()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 153, 107, 143 })]
		[IKVM.Attributes.Signature("<T:Ljava/lang/Object;>(Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/IMokuRsDataCell;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/unit/MokuRsCurrencyUnit;)Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/IMokuRsDataCell;")]
		public static IMokuRsDataCell newDataCellWithUnit(IMokuRsDataCell baseCell, MokuRsCurrencyUnit mokuUnit)
		{
			// The type test picks the planning wrapper, which needs the cell typed as
			// IMokuRsDataCellPlanning; without it a planning cell would receive the plain wrapper.
			if (baseCell is dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.IMokuRsDataCellPlanning)
			{
				return new MokuRsDataCellPlanningWithUnit((dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.IMokuRsDataCellPlanning) baseCell, mokuUnit);
			}
			// Also reached when baseCell is null, because the is test is false on null.
			return new MokuRsDataCellWithUnit(baseCell, mokuUnit);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(6)]
		private MokuDataCellWithUnitFactory(string name, int ordinal) : 
				base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}
		
		public static MokuDataCellWithUnitFactory INSTANCE
		{
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum), IKVM.Attributes.HideFromJava]
			get
			{
				return MokuDataCellWithUnitFactory.s_instance;
			}
		}
		
		
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 150, 16 })]
		static MokuDataCellWithUnitFactory()
		{
			s_instance = new MokuDataCellWithUnitFactory("INSTANCE", 0);
			// Built from INSTANCE after the assignment above, so the array's only element is the
			// constant itself.
			s_values = new MokuDataCellWithUnitFactory[]{INSTANCE};
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		public static MokuDataCellWithUnitFactory[] values()
		{
			// Copies the array so that callers cannot replace the stored constant.
			return (MokuDataCellWithUnitFactory[]) MokuDataCellWithUnitFactory.s_values.Clone();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(1)]
		public static MokuDataCellWithUnitFactory valueOf(string s)
		{
			// An unknown name makes the Java enum lookup throw IllegalArgumentException rather
			// than return null.
			return (MokuDataCellWithUnitFactory) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuDataCellWithUnitFactory).TypeHandle), s);
		}
		
		[System.Serializable]
		[IKVM.Attributes.HideFromJava]
		public enum __Enum : int
		{
			
			INSTANCE = 0,
		}
	}
}
