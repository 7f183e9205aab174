namespace dramevel.ip.bi.pioneer.core.models.variants
{
    /// <summary>
    /// Whether variants are handled for a data provider or for a document.
    /// </summary>
    public enum CrVariantMode
    {
        /// <summary>
        /// used for data providers
        /// </summary>
        Dataprovider,

        /// <summary>
        /// used for documents
        /// </summary>
        Document
    }
}
