using System.Collections;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// The windows of a workbook; enumerates IWindow.
    /// </summary>
    public interface IWindows : IEnumerable
    {
    }
}
