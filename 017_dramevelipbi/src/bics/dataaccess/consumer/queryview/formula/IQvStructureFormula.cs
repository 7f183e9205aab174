namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula
{
    /// <summary>
    /// A formula of a structure.
    /// </summary>
    public interface IQvStructureFormula : dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula
    {
    }
}
