namespace dramevel.ip.bi.pioneer.controls.opendialogs
{
    /// <summary>
    /// Positions of the property values of a document node: its name, then its description.
    /// </summary>
    public static class ColumnIndices
    {
        public const int Name = 0;
        public const int Description = 1;
    }
}
