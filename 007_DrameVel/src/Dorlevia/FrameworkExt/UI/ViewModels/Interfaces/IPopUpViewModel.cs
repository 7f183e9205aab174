using System.Windows.Input;

namespace DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces
{
    /// <summary>
    /// A ViewModel should implement this interface if the It views are inside a Popup.
    /// </summary>
    public interface IPopUpViewModel
    {
        /// <summary>
        /// Bound two-way to the popup's open state.
        /// </summary>
        bool IsPopupOpen { get; set; }
        /// <summary>
        /// Command that toggles IsPopupOpen.
        /// </summary>
        ICommand ShowOrHidePopup { get; }
    }
}
