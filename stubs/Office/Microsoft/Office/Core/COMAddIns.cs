#pragma warning disable 1591

namespace Microsoft.Office.Core
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ComInteropWrapper.12.0.0.0", "15.0.0.0")]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("000C0339-0000-0000-C000-000000000046")]
    public partial interface COMAddIns : Microsoft.Office.Core._IMsoDispObj, IEnumerable {
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        Microsoft.Office.Core.COMAddIn Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Index);
    }
}

#pragma warning restore 1591
