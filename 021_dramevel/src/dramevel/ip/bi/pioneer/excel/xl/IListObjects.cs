using System.Collections;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// The tables (list objects) of a worksheet; enumerates IListObject.
    /// </summary>
    public interface IListObjects : IEnumerable
    {
    }
}
