// Stand-in for the office host's CustomXMLPart type: only the members the program calls.
namespace Microsoft.Office.Core
{
    public partial interface CustomXMLPart
    {
        string XML { get; }
        void Delete();
    }
}
