/*
 * Names the axes: free, columns, rows and key figures.
 */
namespace dramevel.ip.bi.pioneer.controls
{
    public enum CneAxis
    {
        Free,
        Columns,
        Rows,
        Keyfigures
    }
}
