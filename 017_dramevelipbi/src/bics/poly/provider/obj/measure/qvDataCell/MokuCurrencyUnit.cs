/*
 * Supplies the currency unit of a data cell by asking the cell's measure for its unit definition
 * on each call, so no unit is ever stored here.
 */
#pragma warning disable 109, 628, 1591, 2002, 1587

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell
{
    public class MokuCurrencyUnit : global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit.AbstractMokuCurrencyUnit
    {
        
        /// <summary>
        /// Stores the cell without checking it, so a null cell fails only once getUnit is called.
        /// </summary>
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 152, 104, 103})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MokuCurrencyUnit(AbstractMokuDataCell dataCell)
        {
            #line 12
            this.dataCell = dataCell;
        }
        
        [global::IKVM.Attributes.LineNumberTable(16)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override global::dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition getUnit()
        {
            #line 19
            // Goes through the cell to its measure on every call, so if the measure's unit
            // definition changes, the next call returns the new one.
            return this.dataCell.getMeasure().getUnitDefinition();
        }
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private AbstractMokuDataCell dataCell;
    }
}

#pragma warning restore 109, 628, 1591, 2002, 1587
