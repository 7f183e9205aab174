using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
  [ComImport]
  [Guid("000208db-0000-0000-c000-000000000046")]
  public partial interface Workbooks : IEnumerable
  {
    /// <summary>
    /// LCIDConversion(1) inserts the locale id after Template, and when the template is missing a
    /// blank workbook is created.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(181), LCIDConversion(1)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Workbook Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Template);
  }
}
