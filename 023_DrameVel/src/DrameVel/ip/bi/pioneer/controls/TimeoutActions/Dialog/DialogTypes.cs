/*
 * Classifies a dialog as none, info, warning or error.
 */
namespace dramevel.ip.bi.pioneer.controls.TimeoutActions.Dialog
{
    public enum DialogTypes
    {
        None,
        Info,
        Warning,
        Error
    }
}
