/*
 * Declares the versions pane view model: versions with single and multi selection, a grouped view,
 * categories, data providers, and commands to copy, delete, toggle edit mode, publish, share,
 * unshare and discard edit mode. A history part exposes the selected version's properties as
 * string pairs, its undo states, the active state, and undo, redo and apply commands. Save and
 * share actions are also offered as combo box entries, each a text with the command to run, with
 * an enable flag and a selection command per box.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;

namespace BiExcelBase.ViewModels.Interfaces
{
    public interface ISacVersionsPaneViewModel
    {
        string TabTitle { get; }
        //
        // Texts
        //

        List<string> RuleTypes { get; }

        string CopyButtonTooltip { get; }

        string CopyButtonImageId { get; }

        string DeleteButtonImageId { get; }

        string ToggleEditModeButtonImageId { get; }

        string NoResultImageId { get; set; }

        string PropertiesImageId { get; }

        string ShareButtonImageId { get; }

        string RedoButtonImageId { get; }

        string UndoButtonImageId { get; }

        string SaveButtonImageId { get; }


        string PropertiesText { get; }

        string DeleteButtonTooltip { get; }

        string ToggleEditModeButtonTooltip { get; }

        string UndoButtonTooltip { get; }

        string RedoButtonTooltip { get; }

        string HistoryTabText { get; }

        string GeneralTabText { get; }

        /// <summary>
        /// Empty-state texts are settable, while the other labels here are read-only.
        /// </summary>
        string NoVersionsAvailableText { get; set; }

        string NoHistoryAvailableText  { get; set; }

        string NoPropertiesAvailableText { get; set; }

        bool NoResult { get; set; }

        string HeaderVersionText { get; }

        string HeaderCategoryText { get; }

        string IconFontFamily { get; }

        //
        // Data
        //

        CrModelVersion SelectedVersion { get; set; }

        /// <summary>
        /// Multi-selection companion to SelectedVersion; the whole collection can be replaced
        /// through the setter.
        /// </summary>
        ObservableCollection<CrModelVersion> SelectedVersions { get; set; }

        ObservableCollection<CrModelVersion> Versions { get; }

        /// <summary>
        /// An ICollectionView can group, sort and filter its source without changing it; here the
        /// view itself is settable, so the instance can be swapped.
        /// </summary>
        ICollectionView GroupedVersionsView { get; set; }

        ObservableCollection<CrModelCategories> VersionCategories { get; }

        CrModelCategories SelectedVersionCategory { get; }

        ICrDataProvider SelectedDataProvider { get; }

        ObservableCollection<ICrDataProvider> DataProviders { get; }

        string VersionsForText { get; }

        string CategoryText { get; }

        //
        // Commands
        //

        ICommand CopyCommand { get; }

        ICommand DeleteCommand { get; }

        ICommand ToggleEditModeCommand { get; }

        ICommand PublishToExistingVersionCommand { get; }

        ICommand PublishToNewVersionCommand { get; }

        //
        // Version History
        //
        ObservableCollection<Tuple<string, string>> SelectedVersionProperties { get; }

        ObservableCollection<VersionUndoState> SelectedVersionUndoStates { get; }

        ICommand VersionUndoCommand { get; }

        ICommand VersionRedoCommand { get; }

        bool IsHistoryTabSelected  { get; }

        ICommand ApplyUndoStateCommand { get; }

        /// <summary>
        /// Read-only; ApplyUndoStateCommand is the member here for moving to another state.
        /// </summary>
        VersionUndoState CurrentlyActiveUndoState { get; }


        // Version Sharing
        ICommand ShareVersionReadOnlyCommand { get; }

        ICommand ShareVersionReadWriteCommand { get; }

        ICommand UnshareVersionCommand { get; }

        // Save / Share Combo Buttons
        bool IsSaveComboBoxEnabled { get; }

        bool IsShareComboBoxEnabled { get; }

        // Tuple<ButtonText, ButtonCommand>
        ObservableCollection<Tuple<string, ICommand>> SaveComboBoxItems { get; }

        // Tuple<ButtonText, ButtonCommand>
        ObservableCollection<Tuple<string, ICommand>> ShareComboBoxItems { get; }

        ICommand ShareComboBoxItemSelectedCommand { get; }
        ICommand SaveComboBoxItemSelectedCommand { get; }

        string SaveVersionComboBoxTooltip { get; }
        string ShareVersionComboBoxTooltip { get; }

        bool ShowDevTools { get; }

        string DiscardEditModeOfPublicVersionImageId { get; }
        string DiscardEditModeOfPublicVersionTooltip { get; }
        ICommand DiscardEditModeOfPublicVersionCommand { get; }
    }
}
