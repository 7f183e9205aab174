/*
 * Exposes a read-only nullable DialogResult, so null is a third state.
 */
namespace DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces
{
    public interface ISupportDialogResult
    {
        bool? DialogResult { get; }
    }
}
