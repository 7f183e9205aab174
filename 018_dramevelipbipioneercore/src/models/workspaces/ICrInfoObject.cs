namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    /// <summary>
    /// Variant of BiBwInfoObject for use within the Designer.
    /// This is used too for client provider minus details like ABAPType, descriptions, etc.
    /// </summary>
    public interface ICrInfoObject
    {
        /// <summary>
        /// Name of the info provider the object belongs to.
        /// </summary>
        string InfoProviderName { get; }

        /// <summary>
        /// Technical name of the info object.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Backend data type; empty for client providers.
        /// </summary>
        string ABAPType { get; }

        /// <summary>
        /// Short description.
        /// </summary>
        string DescriptionShort { get; }

        /// <summary>
        /// Long description.
        /// </summary>
        string DescriptionLong { get; }

        /// <summary>
        /// whether key figure is hidden from key figure selection in planning (RSPLAN_INFO_OBJ)
        /// </summary>
        bool SelectForMeasure { get; }

    }
}
