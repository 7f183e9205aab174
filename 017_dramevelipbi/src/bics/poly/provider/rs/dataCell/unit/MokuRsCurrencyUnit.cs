/*
 * Holds a unit definition fixed at construction and returns it from getUnit, so all the base
 * class's classification works on that one definition.
 */
namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit
{
	using java;
    using java.lang;
	using dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting;
	
	
	public class MokuRsCurrencyUnit : AbstractMokuCurrencyUnit
	{
		private readonly IPolyUnitDefinition unit;
		
		public override IPolyUnitDefinition getUnit()
		{
			return this.unit;
		}
		
		public MokuRsCurrencyUnit(IPolyUnitDefinition unit) : base()
		{
			this.unit = unit;
		}
	}
}
