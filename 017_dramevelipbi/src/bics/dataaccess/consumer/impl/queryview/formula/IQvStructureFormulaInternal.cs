namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula
{
    /// <summary>
    /// The internal side of a structure formula.
    /// </summary>
    public interface IQvStructureFormulaInternal : dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvStructureFormula
    {
    }
}
