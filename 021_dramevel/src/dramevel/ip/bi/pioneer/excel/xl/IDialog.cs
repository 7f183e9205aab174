using System.Runtime.InteropServices;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// A built-in Excel dialog.
    /// </summary>
    public interface IDialog
    {
        /// <summary>
        /// Shows a dialog filled with the given values.
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        /// <param name="arg3"></param>
        /// <param name="arg4"></param>
        /// <param name="arg5"></param>
        /// <param name="arg6"></param>
        /// <returns></returns>
        bool Show([Optional] object arg1, [Optional] object arg2, [Optional] object arg3,
            [Optional] object arg4, [Optional] object arg5, [Optional] object arg6);
    }
}
