// Stand-in for the office host's Dialog type: one of the spreadsheet program's built-in dialogs.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Dialog
    {
        bool Show(object Arg1, object Arg2, object Arg3, object Arg4, object Arg5, object Arg6, object Arg7, object Arg8, object Arg9, object Arg10, object Arg11, object Arg12, object Arg13, object Arg14, object Arg15, object Arg16, object Arg17, object Arg18, object Arg19, object Arg20, object Arg21, object Arg22, object Arg23, object Arg24, object Arg25, object Arg26, object Arg27, object Arg28, object Arg29, object Arg30);
    }
}
