// Stand-in for the office host's MultiThreadedCalculation type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface MultiThreadedCalculation
    {
        bool Enabled { get; set; }
        dynamic ThreadMode { get; set; }
        int ThreadCount { get; set; }
    }
}
