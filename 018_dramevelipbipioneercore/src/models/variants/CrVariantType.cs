namespace dramevel.ip.bi.pioneer.core.models.variants
{
    /// <summary>
    /// type of a variant
    /// </summary>
    public enum CrVariantType
    {
        /// <summary>
        /// user specific variant
        /// </summary>
        User,

        /// <summary>
        /// public variant
        /// </summary>
        Public,

    }
}
