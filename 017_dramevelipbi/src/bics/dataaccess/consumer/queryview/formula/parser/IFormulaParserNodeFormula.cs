namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser
{
    /// <summary>
    /// The root node of a parsed formula.
    /// </summary>
    public interface IFormulaParserNodeFormula
    {
    }
}
