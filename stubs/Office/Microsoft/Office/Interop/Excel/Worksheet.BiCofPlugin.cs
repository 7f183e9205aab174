// Stand-in for the office host's Worksheet type: the members the add-in's spreadsheet wraps call.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Worksheet
    {
        Application Application { get; }
        Range Cells { get; }
        Range UsedRange { get; }
        Range get_Range(object Cell1, object Cell2 = null);
        Comments Comments { get; }
        Names Names { get; }
        ListObjects ListObjects { get; }
        Shapes Shapes { get; }
        Hyperlinks Hyperlinks { get; }
        Microsoft.Office.Core.Scripts Scripts { get; }
        AutoFilter AutoFilter { get; }
        bool AutoFilterMode { get; set; }
        bool DisplayRightToLeft { get; set; }
        dynamic ChartObjects(object Index = null);
        void Activate();
        void Calculate();
        /// <summary>
        /// Copy and Unprotect have optional arguments in the host, but here each must be passed.
        /// </summary>
        void Copy(object Before, object After);
        void Delete();
        void Unprotect(object Password);
    }
}
