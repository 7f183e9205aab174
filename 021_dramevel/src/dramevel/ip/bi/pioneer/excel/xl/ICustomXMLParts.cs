/*
 * Enumerable custom XML parts; a namespace filter returns another collection of this kind, and Add
 * takes XML.
 */
using System.Collections;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    public interface ICustomXMLParts : IEnumerable
    {
        ICustomXMLParts SelectByNamespace(string iNamespace);
        int Count { get; }

        ICustomXMLPart GetItem(int iIndex);

        void Add(string xml);
    }
}
