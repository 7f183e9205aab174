using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
  /// <summary>
  /// XlSummaryRow enum of the Excel API, wrapped
  /// </summary>
  public enum XlSummaryRow
  {
    /// <summary>
    /// These values must match the Excel enum, because they are sent to the host unchanged.
    /// </summary>
    xlSummaryAbove = 0,
    xlSummaryBelow = 1
  }
}
