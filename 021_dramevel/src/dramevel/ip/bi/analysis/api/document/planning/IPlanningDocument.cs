namespace dramevel.ip.bi.analysis.api.document.planning
{
    /// <summary>
    /// A workbook with its planning functions and sequences, as scripts see it.
    /// </summary>
    public interface IPlanningDocument : IDocument
    {
    }
}
