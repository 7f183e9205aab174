namespace dramevel.ip.bi.pioneer.controls.opendialogs.command
{
    /// <summary>
    /// Names the platform browsing uses for documents stored in the standard format and for its
    /// folder view.
    /// </summary>
    public static class CloudConstants
    {
        /// <summary>Object kind of a workbook stored on the platform in the standard format.</summary>
        public const string CloudBrowsingTypeBoeWorkbook = "AO.Workbook";

        /// <summary>Object kind of a presentation stored on the platform in the standard format.</summary>
        public const string CloudBrowsingTypeBoePresentation = "AO.Presentation";

        /// <summary>The folder view of the platform browsing.</summary>
        public const string CloudBrowsingFilterFolder = "Folder";
    }
}
