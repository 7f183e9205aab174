using System;
using System.Collections.Generic;
using System.Windows.Input;
using DrameVel.Cof.CoreExt.Properties;
using DrameVel.Cof.CoreExt.UI.ClientProfiling.Models;
using DrameVel.Cof.Interfaces.Profiling;

namespace DrameVel.Cof.CoreExt.UI.ClientProfiling.ViewModels
{
  /// <summary>
  /// Design view model for the <see cref="ClientProfilingListControlViewModel"/> class.
  /// </summary>
  public class DesignClientProfilingListControlViewModel : IClientProfilingListControlViewModel
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DesignClientProfilingListControlViewModel"/> class.
    /// </summary>
    public DesignClientProfilingListControlViewModel()
    {
      // Sample strings are fixed English literals rather than resource lookups, so the designer
      // shows them without loading localized resources.
      Title = "Client Profiling Statistic";

      CloseLabel = "Close";
      ExportLabel = "Export";
      ClearLabel = "Clear";
      CopyLabel = "Copy";

      // The legend text defines netto time as overall time minus the times of the steps listed
      // below; for example, an overall 500 ms with children of 200 ms and 100 ms gives a netto of
      // 200 ms.
      LegendLabel = "Step <Nr>, <Overall time> / <Netto time>,<Command Undo text>" + Environment.NewLine
                                                                                  + "Netto time = Overall time - all times listed below the measurement";
      SummaryLabel = "Summary text" + Environment.NewLine + "Summary continued";
      LegendHeaderLabel = "Structure:";
      SummaryHeaderLabel = "Summary:";

      // Only the nodes and the option map are populated, so the command properties stay null here
      // and no button in the design view runs anything.
      Nodes = new System.Collections.ObjectModel.ObservableCollection<NodeWrapper>();

      // Two roots are added so the designer shows the tree as a list of several top-level steps,
      // not a single one.
      Nodes.Add(new NodeWrapper("rootNode", ProfilingTimeType.NONE));
      Nodes.Add(new NodeWrapper("rootNode2", ProfilingTimeType.NONE));

      // Both children deliberately use the same text, because AddChild accepts duplicates and the
      // design view shows sibling nodes under one root.
      Nodes[0].AddChild(new NodeWrapper("Child1", ProfilingTimeType.NONE));
      Nodes[0].AddChild(new NodeWrapper("Child1", ProfilingTimeType.NONE));

      // The dictionary keys are the enum values and the values are the display texts, so a
      // drop-down bound here shows the text and yields a CopyOptions value.
      CopyOptionsCollection = new Dictionary<CopyOptions, string>()
      {
        { CopyOptions.CopyToNewWorkbook, "Copy to a New Workbook" },
        { CopyOptions.CopyToClipboard, "Copy to Clipboard" },
        { CopyOptions.ExportToXml, "Export to a File (XML)" }
      };
    }

    #region general properties

    /// <summary>
    /// Gets the title of the window.
    /// </summary>
    /// <value>
    /// The title of the window.
    /// </value>
    public string Title { get; private set; }

    /// <summary>
    /// Gets the "close" command.
    /// </summary>
    /// <value>
    /// The "close" command.
    /// </value>
    public ICommand CloseCommand { get; private set; }

    /// <summary>
    /// Gets the "export" command.
    /// </summary>
    /// <value>
    /// The "export" command.
    /// </value>
    public ICommand ExportCommand { get; private set; }

    /// <summary>
    /// Gets the "clear" command.
    /// </summary>
    /// <value>
    /// The "clear" command.
    /// </value>
    public ICommand ClearCommand { get; private set; }

    /// <summary>
    /// Gets the "copy" command.
    /// </summary>
    /// <value>
    /// The "copy" command.
    /// </value>
    public ICommand CopyCommand { get; private set; }

    /// <summary>
    /// Gets the "copy as HTML" command.
    /// </summary>
    /// <value>
    /// The "copy as HTML" command.
    /// </value>
    public ICommand CopyAsHtmlCommand { get; private set; }

    /// <summary>
    /// Gets the copy command based on specified option.
    /// </summary>
    /// <value>
    /// The copy command.
    /// </value>
    public ICommand CopyByOptionCommand { get; private set; }

    /// <summary>
    /// Gets the legend text.
    /// </summary>
    /// <value>
    /// The legend text.
    /// </value>
    public string LegendLabel { get; private set; }

    /// <summary>
    /// Gets the summary text.
    /// </summary>
    /// <value>
    /// The summary text.
    /// </value>
    public string SummaryLabel { get; private set; }

    /// <summary>
    /// Gets the legend header label.
    /// </summary>
    /// <value>
    /// The legend header label.
    /// </value>
    public string LegendHeaderLabel { get; private set; }

    /// <summary>
    /// Gets the summary header label.
    /// </summary>
    /// <value>
    /// The summary header label.
    /// </value>
    public string SummaryHeaderLabel { get; private set; }

    /// <summary>
    /// Gets the close button label.
    /// </summary>
    /// <value>
    /// The close button label.
    /// </value>
    public string CloseLabel { get; private set; }

    /// <summary>
    /// Gets the export button label.
    /// </summary>
    /// <value>
    /// The export button label.
    /// </value>
    public string ExportLabel { get; private set; }

    /// <summary>
    /// Gets the clear button label.
    /// </summary>
    /// <value>
    /// The clear button label.
    /// </value>
    public string ClearLabel { get; private set; }

    /// <summary>
    /// Gets the copy button label.
    /// </summary>
    /// <value>
    /// The copy button label.
    /// </value>
    public string CopyLabel { get; private set; }

    /// <summary>
    /// Gets the nodes of the tree view.
    /// </summary>
    /// <value>
    /// The nodes of the tree view.
    /// </value>
    public System.Collections.ObjectModel.ObservableCollection<NodeWrapper> Nodes { get; private set; }

    /// <summary>
    /// Gets the available export options.
    /// </summary>
    /// <value>
    /// The available export options.
    /// </value>
    public System.Collections.Generic.IDictionary<CopyOptions, string> CopyOptionsCollection { get; private set; }

    /// <summary>
    /// Gets or sets the selected copy option.
    /// </summary>
    /// <value>
    /// The selected copy option.
    /// </value>
    public CopyOptions CopyOption { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether [ready to close].
    /// </summary>
    /// <value>
    ///   <c>true</c> if [ready to close]; otherwise, <c>false</c>.
    /// </value>
    public bool IsClosing { get; set; } 
    #endregion

  }
}
