namespace dramevel.ip.bi.@base.stateeditor.api
{
	/// <summary>
	/// Edits the saved state of a query view.
	/// </summary>
	public interface IQueryViewStateEditor
	{
		string getDocumentVersion();

		IVariableStateEditor getVariableState();

		string getStateXml();
	}
}
