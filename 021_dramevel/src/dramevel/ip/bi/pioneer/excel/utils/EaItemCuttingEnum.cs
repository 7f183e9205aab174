namespace dramevel.ip.bi.pioneer.excel.utils
{
    /// <summary>
    /// Definitions how EA item ranges can conflict.  
    /// </summary>
    public enum EaItemCuttingEnum
    {
        /// <summary>
        /// There are no conflicts with another item or with itself after a redisplay.
        /// </summary>
        NoConflictWithAOItem = 0,

        /// <summary>
        /// The redisplay point has conflicts with another item.
        /// </summary>
        PConflict = 1, // we have a conflict at the top left corner (and only there)

        /// <summary>
        /// A conflict exists with another item that requires to move rows of the given item later.
        /// </summary>
        RowsCut = 2, // we have a conflict that requires to move the data rows 

        /// <summary>
        /// A conflict exists with another item that requires to move columns of the given item later.
        /// </summary>
        ColumnsCut = 3
    }
}
