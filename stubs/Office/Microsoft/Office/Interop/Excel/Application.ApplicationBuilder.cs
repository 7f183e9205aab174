// Stand-in for the office host's spreadsheet Application type: the members the application builder calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Application
    {
        AddIns AddIns { get; }
        bool EnableEvents { get; set; }
        string Version { get; }
        object Evaluate(object name);
        /// <summary>
        /// Every argument is required here, whereas the office library makes all but the macro
        /// optional.
        /// </summary>
        object Run(object macro, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7, object arg8,
            object arg9, object arg10, object arg11, object arg12, object arg13, object arg14, object arg15, object arg16, object arg17,
            object arg18, object arg19, object arg20, object arg21, object arg22, object arg23, object arg24, object arg25, object arg26,
            object arg27, object arg28, object arg29, object arg30);
    }
}
