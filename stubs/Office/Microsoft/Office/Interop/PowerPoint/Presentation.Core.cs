// Stand-in for the office host's Presentation type: the members Core calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Presentation
    {
        object BuiltInDocumentProperties { get; }
        Microsoft.Office.Core.CustomXMLParts CustomXMLParts { get; }
        bool Final { get; set; }
        Microsoft.Office.Core.MsoTriState Saved { get; set; }
    }
}
