/*
 * Adds a setter method to the read-only DialogResult contract.
 */
namespace DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces
{
    public interface ISupportDialogResultSettable : ISupportDialogResult
    {
        void SetDialogResult(bool? dialogResult);
    }
}
