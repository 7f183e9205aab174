using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DrameVel.Cof.CoreExt.UI.ClientProfiling.Models;

namespace DrameVel.Cof.CoreExt.UI.ClientProfiling.ViewModels
{
  /// <summary>
  /// Client profiling list control view model interface.
  /// </summary>
  internal interface IClientProfilingListControlViewModel
  {
    /// <summary>
    /// Gets the nodes.
    /// </summary>
    /// <value>
    /// The nodes.
    /// </value>
    ObservableCollection<NodeWrapper> Nodes { get; }

    /// <summary>
    /// Gets the export options.
    /// </summary>
    /// <value>
    /// The export options.
    /// </value>
    IDictionary<CopyOptions, string> CopyOptionsCollection { get; }

    /// <summary>
    /// Gets the title.
    /// </summary>
    /// <value>
    /// The title.
    /// </value>
    string Title { get; }

    /// <summary>
    /// Gets the close command.
    /// </summary>
    /// <value>
    /// The close command.
    /// </value>
    ICommand CloseCommand { get; }

    /// <summary>
    /// Gets the export command.
    /// </summary>
    /// <value>
    /// The export command.
    /// </value>
    ICommand ExportCommand { get; }

    /// <summary>
    /// Gets the clear command.
    /// </summary>
    /// <value>
    /// The clear command.
    /// </value>
    ICommand ClearCommand { get; }

    /// <summary>
    /// Gets the copy command.
    /// </summary>
    /// <value>
    /// The copy command.
    /// </value>
    ICommand CopyCommand { get; }

    /// <summary>
    /// Gets the copy as HTML command.
    /// </summary>
    /// <value>
    /// The copy as HTML command.
    /// </value>
    ICommand CopyAsHtmlCommand { get; }

    /// <summary>
    /// Gets the copy by selected option.
    /// </summary>
    /// <value>
    /// The copy by option command.
    /// </value>
    ICommand CopyByOptionCommand { get; }

    /// <summary>
    /// Gets a value indicating whether [ready to close].
    /// </summary>
    /// <value>
    ///   <c>true</c> if [ready to close]; otherwise, <c>false</c>.
    /// </value>
    bool IsClosing { get; }

    /// <summary>
    /// Gets the close label.
    /// </summary>
    /// <value>
    /// The close label.
    /// </value>
    string CloseLabel { get; }

    /// <summary>
    /// Gets the export label.
    /// </summary>
    /// <value>
    /// The export label.
    /// </value>
    string ExportLabel { get; }

    /// <summary>
    /// Gets the clear label.
    /// </summary>
    /// <value>
    /// The clear label.
    /// </value>
    string ClearLabel { get; }

    /// <summary>
    /// Gets the copy label.
    /// </summary>
    /// <value>
    /// The copy label.
    /// </value>
    string CopyLabel { get; }

    /// <summary>
    /// Gets the legend label.
    /// </summary>
    /// <value>
    /// The legend.
    /// </value>
    string LegendLabel { get; }

    /// <summary>
    /// Gets the summary label.
    /// </summary>
    /// <value>
    /// The summary label.
    /// </value>
    string SummaryLabel { get; }

    /// <summary>
    /// Gets the legend header label.
    /// </summary>
    /// <value>
    /// The legend header label.
    /// </value>
    string LegendHeaderLabel { get; }

    /// <summary>
    /// Gets the summary header label.
    /// </summary>
    /// <value>
    /// The summary header label.
    /// </value>
    string SummaryHeaderLabel { get; }

    /// <summary>
    /// Gets or sets the selected copy option.
    /// </summary>
    /// <value>
    /// The selected copy option.
    /// </value>
    CopyOptions CopyOption { get; set; }
  }
}
