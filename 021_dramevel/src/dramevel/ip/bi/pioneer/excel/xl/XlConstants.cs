namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// class for excel constants
    /// </summary>
    public class XlConstants
    {
    }
}
