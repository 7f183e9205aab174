/*
 * Only Add, Count and the indexer are declared; the host's Sheets also has members such as Copy,
 * Delete, Move, Select and Visible.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
  /// <summary>
  /// Sheets class of the excel API, latebound and wrapped
  /// </summary>
  [ComImport]
  [Guid("000208d7-0000-0000-c000-000000000046")]
  public partial interface Sheets : IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), LCIDConversion(4), DispId(181)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Before, [Optional, MarshalAs(UnmanagedType.Struct), In] object After, [Optional, MarshalAs(UnmanagedType.Struct), In] object Count, [MarshalAs(UnmanagedType.Struct), In, Optional] object Type);

    [DispId(118)]
    int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

    [IndexerName("_Default"), DispId(0)]
    object this[[MarshalAs(UnmanagedType.Struct), In] object Index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
  }
}
