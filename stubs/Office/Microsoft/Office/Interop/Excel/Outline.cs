/*
 * Declares only SummaryRow; Excel's Outline also has SummaryColumn, ShowLevels.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
  /// <summary>
  /// Outline class of the excel API
  /// </summary>
  [ComImport]
  [Guid("000208ab-0000-0000-c000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface Outline
  {
    [DispId(902)] XlSummaryRow SummaryRow { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
  }
}
