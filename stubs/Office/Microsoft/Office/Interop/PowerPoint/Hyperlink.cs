// Stand-in for the office host's presentation Hyperlink type: the link of a text's click action.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Hyperlink
    {
        string Address { get; set; }
        string SubAddress { get; set; }
    }
}
