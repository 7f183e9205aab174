/*
 * Enumerable custom properties, looked up by name or index; Add creates a named value.
 */
using System.Collections;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    public interface ICustomProperties : IEnumerable
    {
        int Count { get; }

        ICustomProperty GetItem(string iName);

        ICustomProperty GetItem(int iIndex);

        ICustomProperty Add(string name, object value);
    }
}
