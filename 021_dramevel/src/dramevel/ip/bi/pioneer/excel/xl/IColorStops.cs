/*
 * Enumerable gradient stops; Add creates a stop at a given position.
 */
using System.Collections;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    public interface IColorStops : IEnumerable
    {
        IColorStop Add(double position);
        void Clear();
        int Count { get; }
    }
}
