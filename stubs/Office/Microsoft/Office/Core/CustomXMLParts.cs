// Stand-in for the office host's CustomXMLParts type: only the members the program calls.
namespace Microsoft.Office.Core
{
    public partial interface CustomXMLParts : System.Collections.IEnumerable
    {
        int Count { get; }
        CustomXMLPart this[object Index] { get; }
        CustomXMLPart Add(string XML);
        CustomXMLParts SelectByNamespace(string NamespaceURI);
    }
}
