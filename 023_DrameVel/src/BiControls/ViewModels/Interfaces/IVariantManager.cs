using System.Collections.ObjectModel;
using System.Windows.Input;
using BiControls.ViewModels.Models;

namespace BiControls.ViewModels.Interfaces
{
    /// <summary>
    ///     Interface for the view model for the variant manager dialog
    /// </summary>
    public interface IVariantManager
    {
        /// <summary>
        ///     Gets a collection of available variants
        /// </summary>
        ObservableCollection<Variant> ItemsCollection { get; }

        /// <summary>
        ///     Gets the edit button
        /// </summary>
        string EditButton { get; }

        /// <summary>
        ///     Gets the delete button
        /// </summary>
        string DeleteButton { get; }

        /// <summary>
        ///     Gets the cancel button
        /// </summary>
        string CancelButton { get; }

        /// <summary>
        ///     Gets the apply button
        /// </summary>
        string ApplyButton { get; }

        /// <summary>
        ///     Gets the edit tooltip
        /// </summary>
        string EditTooltip { get; }

        /// <summary>
        ///     Gets the delete tooltip
        /// </summary>
        string DeleteTooltip { get; }

        /// <summary>
        ///     Gets the cancel tooltiop
        /// </summary>
        string CancelTooltip { get; }

        /// <summary>
        ///     Gets the apply tooltip
        /// </summary>
        string ApplyTooltip { get; }

        /// <summary>
        ///     Gets the dialog title
        /// </summary>
        string DialogTitle { get; }

        /// <summary>
        ///     Gets the table header name
        /// </summary>
        string TableHeaderName { get; }

        /// <summary>
        ///     Gets the table header type
        /// </summary>
        string TableHeaderType { get; }

        /// <summary>
        ///     Gets the table header technical name
        /// </summary>
        string TableHeaderTechnicalName { get; }

        /// <summary>
        ///     Gets the user type text
        /// </summary>
        string UserType { get; }

        /// <summary>
        ///     Gets the global type text
        /// </summary>
        string GlobalType { get; }

        /// <summary>
        /// Gets the close button text
        /// </summary>
        string CloseButton { get; }

        /// <summary>
        ///     Gets the command to apply changes
        /// </summary>
        ICommand OkCommand { get; }

        /// <summary>
        ///     Gets the command to edit the selected item
        /// </summary>
        ICommand EditCommand { get; }

        /// <summary>
        ///     Gets the command to delete the selected item
        /// </summary>
        ICommand DeleteCommand { get; }

        /// <summary>
        ///     Gets the command to cancel
        /// </summary>
        ICommand CancelCommand { get; }

        /// <summary>
        ///     Gets the command to apply
        /// </summary>
        ICommand ApplyCommand { get; }

        /// <summary>
        ///     Gets the command to execute when the user changes the visibility
        /// </summary>
        ICommand TypeChangedCommand { get; }

        /// <summary>
        ///     Gets the command to execute when the user enters a technical name
        /// </summary>
        ICommand TechnicalNameEnteredCommand { get; }
    }
}
