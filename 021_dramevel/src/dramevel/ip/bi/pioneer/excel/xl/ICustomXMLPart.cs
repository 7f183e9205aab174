/*
 * One custom XML part: its XML text, its namespace URI, and deletion.
 */
namespace dramevel.ip.bi.pioneer.excel.xl
{
    public interface ICustomXMLPart
    {
        void Delete();
        string XML { get; }
        string NamespaceURI { get; }
    }
}
