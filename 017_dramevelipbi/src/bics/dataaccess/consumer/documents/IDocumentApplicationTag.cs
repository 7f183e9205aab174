namespace dramevel.ip.bi.bics.dataaccess.consumer.documents
{
    /// <summary>
    /// A tag that a document application keeps on a document.
    /// </summary>
    public interface IDocumentApplicationTag : dramevel.ip.bi.@base.application.@base.IObject
    {
    }
}
