/*
 * Declares the bindable surface of a comments pane: section titles and image ids, data source and
 * context texts, a comment list that raises change notifications, a refresh command with its
 * tooltip and image id, and a NoComments flag with its own text and image id.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace BiExcelBase.ViewModels.Interfaces
{
    public interface ICommentsPaneViewModel
    {
        // Texts
        string HistorySectionImageId { get; }

        string HistorySectionTitleText { get; }

        string ContextSectionImageId { get; }

        string ContextSectionTitleText { get; }

        string DataSourceTitleText { get; }

        string ContextTitleText { get; }

        string DataSourceText { get; }

        string ContextText { get; set; }

        string NoCommentsText { get; set; }

        string NoCommentsImageId { get; set; }

        bool NoComments { get; set; }
        string RefreshButtonToolTip { get; set; }
        string RefreshButtonImageId { get; set; }

        // Commands
        ICommand RefreshCommand { get; }

        // Collection
        ObservableCollection<string> Comments { get; }
    }
}
