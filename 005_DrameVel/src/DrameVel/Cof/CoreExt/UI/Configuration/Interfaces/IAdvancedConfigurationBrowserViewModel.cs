/*
 * Declares what a settings browser dialog binds to: a full settings list kept in an
 * ObservableCollectionWithRanges, a separate ICollectionView of settings, prefix filter
 * checkboxes, a drop-down with its selected entry, loading-state flags, labels and commands. Only
 * Text and SelectedSettingDropDownEntry can be set through this interface.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using DrameVel.Cof.CoreExt.UI.Configuration.Models;
using DrameVel.Cof.FrameworkExt.UI.Utilities;

namespace DrameVel.Cof.CoreExt.UI.Configuration.Interfaces
{
  public interface IAdvancedConfigurationBrowserViewModel
  {
    ObservableCollectionWithRanges<SettingWrapBase> TypedSettingsAll { get; }

    /// <summary>
    /// An ICollectionView is what WPF controls use to filter, sort and track the current item.
    /// Nothing here says which collection it wraps.
    /// </summary>
    ICollectionView TypedSettingsBound { get; }

    List<FilterCheckBoxViewModel> AllConfigPrefixes { get; }

    List<DropDownEntry> SettingsDropDownEntries { get; }

    /// <summary>
    /// The settable selection sits beside SelectedSettingDropDownEntryCommand, which the dialog can
    /// bind to as well.
    /// </summary>
    DropDownEntry SelectedSettingDropDownEntry { get; set; }

    bool IsNotInLoadingProcess { get; }

    bool IsInLoadingProcess { get; }

    string IsInLoadingProcessText { get; }

    string WaterMarkText { get; }

    string ConfigPrefixFilterCheckBoxesText { get; }

    string NonAdminModeText { get; }

    bool NonAdminModeVisible { get; }

    string Text { get; set; }

    string OkLabel { get; }

    string CancelLabel { get; }

    string DialogTitle { get; }

    string SearchTextblockText { get; }

    string SortButtonText { get; }

    string HelpButtonText { get; }

    string SettingsDropDownText { get; }

    ICommand SelectedSettingDropDownEntryCommand { get; }

    ICommand CancelCommand { get; }

    ICommand OkCommand { get; }

    ICommand TextChangedCommand { get; }

    ICommand SearchTextChangedCommand { get; }

    ICommand SortCommand { get; }

    ICommand HelpCommand { get; }
  }
}
