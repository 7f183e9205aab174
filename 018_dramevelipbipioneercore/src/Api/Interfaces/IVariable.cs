namespace dramevel.ip.bi.analysis.api.document
{
    /// <summary>
    /// A variable (prompt) of a document or data source, as scripts see it.
    /// </summary>
    public interface IVariable
    {
        string GetName();

        string GetTechnicalName();

        IDataSource GetDataSource();

        IDocument GetDocument();

        string GetInputString();

        bool SetInputString(string iInputString);

        bool IsInputEnabled();

        bool IsMandatory();

        string GetBaseInfoObjectName();
    }
}
