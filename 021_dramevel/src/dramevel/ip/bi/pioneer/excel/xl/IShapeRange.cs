namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Group of shapes that can be deleted in one call.
    /// </summary>
    public interface IShapeRange
    {
        /// <summary>
        /// Delete this shape range.
        /// </summary>
        void Delete();
    }
}
