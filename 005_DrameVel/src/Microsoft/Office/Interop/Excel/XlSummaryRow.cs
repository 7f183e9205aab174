using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
  /// <summary>
  /// XlSummaryRow enum of the Excel API, wrapped
  /// </summary>
  [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSummaryRow")]
  public enum XlSummaryRow
  {
    /// <summary>
    /// These values must match the Excel enum, because they are sent to the host unchanged.
    /// </summary>
    xlSummaryAbove = 0,
    xlSummaryBelow = 1
  }
}
