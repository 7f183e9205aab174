using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
  /// <summary>
  /// Range class of the excel API
  /// </summary>
  [ComImport]
  [Guid("00020846-0000-0000-c000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public partial interface Range : IEnumerable
  {
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(237)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object AutoFit();

    [DispId(242)]
    object ColumnWidth { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    [DispId(118)]
    int Count { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
    [DispId(246)]
    Range EntireColumn { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(247)]
    Range EntireRow { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(261)]
    object Formula { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(46)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object Group([Optional, In, MarshalAs(UnmanagedType.Struct)] object Start, [MarshalAs(UnmanagedType.Struct), In, Optional] object End, [MarshalAs(UnmanagedType.Struct), In, Optional] object By, [MarshalAs(UnmanagedType.Struct), In, Optional] object Periods);

    /// <summary>
    /// With one argument, range[x] here reads or writes the Value property with x as its data-type
    /// argument, while on the host range[x] is the default member and gives a cell by index; the
    /// host reaches Value through range.Value or get_Value instead.
    /// </summary>
    [IndexerName("Value"), DispId(6)]
    object this[[Optional, In, MarshalAs(UnmanagedType.Struct)] object RangeValueDataType] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)] [param: In, Optional, MarshalAs(UnmanagedType.Struct)] set; }

    [DispId(271)]
    object OutlineLevel { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    [DispId(272)]
    object RowHeight { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

    [DispId(258)]
    Range Rows { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(235)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object Select();
  }
}
