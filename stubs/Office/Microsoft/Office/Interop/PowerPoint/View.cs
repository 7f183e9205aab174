// Stand-in for the office host's presentation View type: the view of a document window.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface View
    {
        void GotoSlide(int Index);
        void PasteSpecial(PpPasteDataType DataType, Microsoft.Office.Core.MsoTriState DisplayAsIcon, string IconFileName, int IconIndex, string IconLabel, Microsoft.Office.Core.MsoTriState Link);
    }
}
