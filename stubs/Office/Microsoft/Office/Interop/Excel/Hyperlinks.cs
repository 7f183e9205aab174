// Stand-in for the office host's Hyperlinks type: the links of a worksheet.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Hyperlinks : System.Collections.IEnumerable
    {
        object Add(object Anchor, string Address, object SubAddress, object ScreenTip, object TextToDisplay);
    }
}
