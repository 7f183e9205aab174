namespace dramevel.ip.bi.@base.stateeditor.api
{
	/// <summary>
	/// Creates editors for the saved state of a query view; the platform hands it in through the bundle activator.
	/// </summary>
	public interface IQueryViewStateEditorFactory
	{
		IQueryViewStateEditor createQueryViewStateEditor(string xml);
	}
}
