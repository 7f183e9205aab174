namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.documents
{
	/// <summary>
	/// A tag of a document application.
	/// </summary>
	public interface IProviderDocumentApplicationTag : dramevel.ip.bi.@base.application.@base.IObject
	{
	}
}
