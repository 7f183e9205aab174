#pragma warning disable 1591

namespace Microsoft.Office.Core
{
    using System.Runtime.InteropServices;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ComInteropWrapper.12.0.0.0", "15.0.0.0")]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("000C0395-0000-0000-C000-000000000046")]
    public partial interface IRibbonControl {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Id {
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		get; }
    }
}

#pragma warning restore 1591
