/*
 * Provides one lazily created instance of a unit definition built with unit type NONE, null for
 * the next two base arguments and false for the flag. It reports zero default decimal places. The
 * private constructor leaves getInstance as the only way to obtain an instance.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.unit
{
	public class MokuUnitDefinitionCounter : dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionSimple
	{
		private static dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionCounter instance;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 161, 106, 138})]
		public static dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionCounter getInstance()
		{
			// The first call creates the instance; later calls return the stored one.
			if (dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionCounter.instance == null)
			{
				dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionCounter.instance = new dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionCounter();
			}
			return dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionCounter.instance;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 152, 110})]
		private MokuUnitDefinitionCounter() : base(dramevel.ip.bi.bics.poly.api.types.PolyUnitType.NONE, null, null, false)
		{
		}

		/// <summary>
		/// Always reports zero, in place of the base class's value.
		/// </summary>
		public override int getDefaultDecimalPlaces()
		{
			return 0;
		}
	}
}
