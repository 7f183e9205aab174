// Stand-in for the office library's CustomXMLPart and LanguageSettings types: the members the add-in's wraps call.
namespace Microsoft.Office.Core
{
    public partial interface CustomXMLPart
    {
        string Id { get; }
        string NamespaceURI { get; }
    }

    public partial interface CustomXMLParts
    {
        CustomXMLPart Add(string XML, object SchemaCollection);
    }

    public partial interface LanguageSettings
    {
        int get_LanguageID(MsoAppLanguageID Id);
    }
}
