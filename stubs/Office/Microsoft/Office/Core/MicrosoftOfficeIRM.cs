/*
 * Declares, in this part, only FindControl and Enabled of Office's CommandBar and
 * CommandBarControl COM interfaces.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [ComImport, TypeLibType(0x1040), Guid("000C0304-0000-0000-C000-000000000046")]
    public partial interface CommandBar : _IMsoOleAccDispObj
    {
        [DispId(0x60040007), TypeLibFunc(0x1040)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl FindControl([In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Id, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Tag, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Recursive);
    }

    [ComImport, TypeLibType(0x1040), Guid("000C0308-0000-0000-C000-000000000046")]
    public partial interface CommandBarControl : _IMsoOleAccDispObj
    {
        [DispId(0x6004000a)]
        bool Enabled { [DispId(0x6004000a)] 
            get; [DispId(0x6004000a)] [param: In] set; }

    }
}
