/*
 * Turns a tree of profiling listener nodes into a tree of display text nodes with a summary label,
 * and offers commands to copy or export the results. Initialize must be called with the root node
 * first: it fills Nodes through the recursive CreateTreeViewFromListenerNode and CreateTreeNode
 * pair and sets SummaryLabel from recursive totals on the root. The HTML and XML paths build an
 * XML document from the stored root node. The HTML path transforms that document with a stylesheet
 * resource and puts the result on the clipboard, optionally pasting it into a new Excel sheet. The
 * plain-text fallback walks Nodes instead. _outerNodeCounter carries step numbers across calls and
 * is reset only by the clear command.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using System.Xml.Xsl;
using dramevel.ip.bi.pioneer.controls.Statistics.ResultToRepresentationConverters;
using DrameVel.Cof.CoreExt.Properties;
using DrameVel.Cof.CoreExt.UI.ClientProfiling.Models;
using DrameVel.Cof.Framework.Configuration;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Profiling;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.CoreExt.UI.ClientProfiling.ViewModels
{
    public partial class ClientProfilingListControlViewModel : CloseableViewModel, IClientProfilingListControlViewModel
    {
        #region Attributes

        /// <summary>
        /// Used as the placeholder node text when the root has no children, and again in
        /// CopyByOptionCommand's CanExecute to detect that state.
        /// </summary>
        private const string NO_PROFILING = "No Profiling";


        /// <summary>
        /// Set by Initialize and read later by XML generation and the clear command; null means
        /// nothing has been recorded yet.
        /// </summary>
        private IListenerNode _rootNode;

        /// <summary>
        /// 0 while idle and 1 while a workbook insert runs; it is only swapped through
        /// Interlocked.Exchange.
        /// </summary>
        private int _mLockInt;
        /// <summary>
        /// Indentation pieces for the plain-text copy: two spaces are always added before the text,
        /// and _spacerHuge caps the level-dependent part at 136 spaces.
        /// </summary>
        private readonly string _spacer = new string(' ', 2);
        private readonly string _spacerHuge = new string(' ', 136);
        /// <summary>
        /// Next "Step N" number handed out by GetNodeText; it grows with every numbered node and is
        /// not reset by Initialize.
        /// </summary>
        private int _outerNodeCounter = 1;

		#endregion Attributes

        #region Constructor

        /// <summary>
        /// Nodes exists before Initialize runs, and each copy option is mapped to a localized
        /// caption, with the English text as fallback.
        /// </summary>
        public ClientProfilingListControlViewModel()
        {
            Nodes = new ObservableCollection<NodeWrapper>();
            CopyOptionsCollection = new Dictionary<CopyOptions, string>()
                {
                    {
                        CopyOptions.CopyToNewWorkbook, LocalisationGlobals.CofTexts.GetLocalizedText("btn.clprof.export.workbook", "Copy to a New Workbook")
                    },
                    {
                        CopyOptions.CopyToClipboard, LocalisationGlobals.CofTexts.GetLocalizedText("btn.clprof.export.clipboard", "Copy to Clipboard")
                    },
                    {
                        CopyOptions.ExportToXml, LocalisationGlobals.CofTexts.GetLocalizedText("btn.clprof.export.xml", "Export to a File (XML)")
                    }

                };
        }

        #endregion Constructor
               
        #region Methods

        /// <summary>
        /// Nodes is appended to, not cleared, so a caller that runs this again must clear Nodes
        /// first, as ClearCommand does. A null root gives a single "Nothing done yet" node. A root
        /// without children gives the NO_PROFILING node and leaves SummaryLabel unset. Otherwise
        /// both the tree and the summary are built.
        /// </summary>
        public void Initialize(IListenerNode rootNode)
        {

            _rootNode = rootNode;
            Title = LocalisationGlobals.CofTexts.GetLocalizedText("tit.profiling", "Client Profiling Statistics");
            CloseLabel = "Close";
            ExportLabel = "Export";
            ClearLabel = "Clear";

            // GetLocalizedText takes a key and a fallback text; these values replace the plain
            // defaults assigned just above.
            CloseLabel = LocalisationGlobals.CofTexts.GetLocalizedText("btn.clprof.close", "Close"); ;
            ExportLabel = LocalisationGlobals.CofTexts.GetLocalizedText("btn.clprof.export", "Export"); ;
            ClearLabel = LocalisationGlobals.CofTexts.GetLocalizedText("btn.clprof.clearhist", "Clear"); ;
            CopyLabel = LocalisationGlobals.CofTexts.GetLocalizedText("btn.clprof.copy", "Copy");

            LegendHeaderLabel = "Structure:";
            // Describes the node text format produced by GetNodeText and CreateTreeNode.
            LegendLabel = "Step <Nr>, <Overall time> / <Netto time>,<Command Undo text>" +
                          System.Environment.NewLine + "Netto time = Overall time - all times listed below the measurement";
            SummaryHeaderLabel = "Summary:";

            if (rootNode == null)
            {
                NodeWrapper nodeWrapper = new NodeWrapper("Nothing done yet");
                Nodes.Add(nodeWrapper);
                return;
            }

            // No profiling results - just add a note.
            if (rootNode.Children.Count == 0)
            {
                var nodeWrapper = new NodeWrapper(NO_PROFILING);
                Nodes.Add(nodeWrapper);
                return;
            }
            // The tree is built before the summary so that the step numbering in GetNodeText
            // starts from the counter's current value.
            CreateTreeViewFromListenerNode(Nodes, rootNode);
            CreateOverviewLabels(rootNode);

        }

        /// <summary>
        /// Every total is read recursively from the root through IProfilingTimeTypeAccumulatable
        /// and rounded to whole milliseconds. A category line appears only if its rounded time is
        /// above zero. For example, Rfc at 1234.6 ms over 3 calls gives "Rfc 1235 Count 3", and Rfc
        /// at 0.4 ms rounds to 0 and is left out.
        /// </summary>
        private void CreateOverviewLabels(IListenerNode iRootNode)
        {

            double localTime = Math.Round(((IProfilingTimeTypeAccumulatable) iRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.CommandExecution).TotalMilliseconds, 0);
            double clientApiTime = Math.Round(((IProfilingTimeTypeAccumulatable) iRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.ClientMarker).TotalMilliseconds, 0);
            double rfcTime = Math.Round(((IProfilingTimeTypeAccumulatable) iRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.Rfc).TotalMilliseconds, 0);
            double webserviceTime = Math.Round(((IProfilingTimeTypeAccumulatable) iRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.WebService).TotalMilliseconds, 0);
            double httpInaTime = Math.Round(((IProfilingTimeTypeAccumulatable) iRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.HttpIna).TotalMilliseconds, 0);
            double inAtDialog = Math.Round(((IProfilingTimeTypeAccumulatable) iRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.AtDialog).TotalMilliseconds, 0);
            double excelTime = Math.Round(((IProfilingTimeTypeAccumulatable) iRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.Rendering).TotalMilliseconds, 0);
            double extensionUsageTime = Math.Round(((IProfilingTimeTypeAccumulatable) iRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.CallingVBA).TotalMilliseconds, 0);
            double epmServerTime = Math.Round(((IProfilingTimeTypeAccumulatable) iRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.EPM_ServerCall).TotalMilliseconds, 0);

            double rfcCount = ((IProfilingTimeTypeAccumulatable) iRootNode).GetCountForKeyRecursive(ProfilingTimeType.Rfc);
            double webserviceCount = ((IProfilingTimeTypeAccumulatable) iRootNode).GetCountForKeyRecursive(ProfilingTimeType.WebService);
            double httpInaCount = ((IProfilingTimeTypeAccumulatable) iRootNode).GetCountForKeyRecursive(ProfilingTimeType.HttpIna);
            double extensionUsageCount = ((IProfilingTimeTypeAccumulatable) iRootNode).GetCountForKeyRecursive(ProfilingTimeType.CallingVBA);
            double epmServerCount = ((IProfilingTimeTypeAccumulatable) iRootNode).GetCountForKeyRecursive(ProfilingTimeType.EPM_ServerCall);

            // Client time sums the ClientMarker, CommandExecution and Rendering totals; for
            // example 100 + 250 + 50 gives "Client 400".
            double cntTime = clientApiTime + localTime + excelTime;

            var builder = new StringBuilder();
            builder.Append("Times in milliseconds:" + Environment.NewLine);
            if (cntTime > 0)
            {
                builder.Append($"Client {cntTime}");
            }
            if (rfcTime > 0)
            {
                builder.Append(Environment.NewLine + $"Rfc {rfcTime} Count {rfcCount}");
            }
            if (webserviceTime > 0)
            {
                builder.Append(Environment.NewLine + $"Webservice {webserviceTime} Count {webserviceCount}");
            }
            if (httpInaTime > 0)
            {
                builder.Append(Environment.NewLine + $"Http Ina {httpInaTime} Count {httpInaCount}");
            }
            if (extensionUsageTime > 0)
            {
                builder.Append(Environment.NewLine + $"Calling VBA {extensionUsageTime} Count {extensionUsageCount}");
            }
            if (inAtDialog > 0)
            {
                builder.Append(Environment.NewLine + $"User at dialog {inAtDialog}");
            }
            if (epmServerTime > 0)
            {
                builder.Append(Environment.NewLine + $"EPM server calls {epmServerTime} Count {epmServerCount}");
            }
            

            SummaryLabel = builder.ToString();
        }

        /// <summary>
        /// Depth-first walk that mirrors the listener hierarchy. A node still open is skipped
        /// together with its whole subtree. The root itself gets no display node, so its children
        /// land directly in the target collection.
        /// </summary>
        private void CreateTreeViewFromListenerNode(ObservableCollection<NodeWrapper> iTreeNodeCollection, IListenerNode iListenerNode)
        {
            if (iListenerNode.IsOpen)
            {
                return;
            }
            //Node is actually there and will be used as grouping node for the sub elements.
            // DPBugFix #480263 does not allow new nodes for RelatedTillRootSteps
            bool relatedTillRootSteps =
                iListenerNode.ProfilingTimeType == ProfilingTimeType.AsyncTaskRoot &&
                iListenerNode.Children.Count == 1;

            // Collection that receives this node's descendants: the new node's Children, or the
            // caller's collection when no node is created.
            ObservableCollection<NodeWrapper> newCollection;
            // A display node is created only for non-root nodes that are not an AsyncTaskRoot with
            // exactly one child.
            if (iListenerNode.IsRootNode == false && relatedTillRootSteps == false)
            {
                NodeWrapper treeNode = CreateTreeNode(iListenerNode);
                newCollection = treeNode.Children;
                iTreeNodeCollection.Add(treeNode);
            }
            else
            {
                //Node is not there and the sub elements should directly be added to the tree.
                newCollection = iTreeNodeCollection;
            }

            IEnumerable<IListenerNode> childNodes = iListenerNode.Children;
            // The AsyncTaskRoot node and its single child both get no node, and the grandchildren
            // attach directly to the current collection. First() cannot fail here because the
            // count is exactly 1.
            if (relatedTillRootSteps)
            {
                // Note: Grouping node for RelatedElements replaces the RelatedTillRootSteps element.
                // Wire in one layer below RelatedTillRootSteps: Grouping node 
                childNodes = iListenerNode.Children.First().Children;
            }

            // The recursion passes newCollection so each level nests under the node created for
            // its parent.
            foreach (IListenerNode childNode in childNodes)
            {
				CreateTreeViewFromListenerNode(newCollection, childNode);
            }
        }

        /// <summary>
        /// Builds the node text through GetNodeText and adds one child line summarizing times. For
        /// AsyncTaskRoot nodes the Rfc, HttpIna and EPM times are recursive totals; for other nodes
        /// they are the node's own values. Web service, at-dialog and async-mixed times are always
        /// the node's own, while every count is recursive.
        /// </summary>
        private NodeWrapper CreateTreeNode(IListenerNode iListenerRootNode)
        {
            var treeNode = new NodeWrapper(GetNodeText(iListenerRootNode));

            double asyncMixedTime = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.AsyncMixed).TotalMilliseconds, 0);
            double webserviceTime = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.WebService).TotalMilliseconds, 0);
            double rfcTime = iListenerRootNode.ProfilingTimeType == ProfilingTimeType.AsyncTaskRoot ?
                    Math.Round(((IProfilingTimeTypeAccumulatable)iListenerRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.Rfc).TotalMilliseconds, 0) :
                    Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.Rfc).TotalMilliseconds, 0);
            double httpInaTime = iListenerRootNode.ProfilingTimeType == ProfilingTimeType.AsyncTaskRoot ?
                    Math.Round(((IProfilingTimeTypeAccumulatable)iListenerRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.HttpIna).TotalMilliseconds, 0) :
                    Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.HttpIna).TotalMilliseconds, 0);
            double epmServerTime = iListenerRootNode.ProfilingTimeType == ProfilingTimeType.AsyncTaskRoot ?
                    Math.Round(((IProfilingTimeTypeAccumulatable)iListenerRootNode).GetTimeSpanForKeyRecursive(ProfilingTimeType.EPM_ServerCall).TotalMilliseconds, 0) :
                    Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.EPM_ServerCall).TotalMilliseconds, 0);
            double inAtDialog = Math.Round(iListenerRootNode.GetTimeSpanForKey(ProfilingTimeType.AtDialog).TotalMilliseconds, 0);
            double rfcCount = ((IProfilingTimeTypeAccumulatable) iListenerRootNode).GetCountForKeyRecursive(ProfilingTimeType.Rfc);
            double webserviceCount = ((IProfilingTimeTypeAccumulatable) iListenerRootNode).GetCountForKeyRecursive(ProfilingTimeType.WebService);
            // Named netto time and used as the base from which the server-side times are
            // subtracted below.
            double nettoTime = Math.Round(iListenerRootNode.GetElapsedTotalTime().TotalMilliseconds, 0);
            double httpInaCount = ((IProfilingTimeTypeAccumulatable) iListenerRootNode).GetCountForKeyRecursive(ProfilingTimeType.HttpIna);
            double epmServerCount = ((IProfilingTimeTypeAccumulatable) iListenerRootNode).GetCountForKeyRecursive(ProfilingTimeType.EPM_ServerCall);

            // For example, netto 900, Rfc 300, Http Ina 0, web service 100 and EPM 0 give client
            // 500. A result of zero or below is not shown.
            double clientTime = nettoTime - rfcTime - httpInaTime - webserviceTime - epmServerTime;

            //Only show entries with more zero time values
            var builder = new StringBuilder();
            // Entries follow a fixed order (RFC, Webservice, Http Ina, Client, User at dialog,
            // Async mixed, EPM), and ", " is added only when something precedes an entry.
            if (rfcTime > 0)
            {
                if(builder.Length >0)
                {
                    builder.Append(", ");
                }
                builder.Append($"RFC: {rfcTime} (Count {rfcCount})");
            }
            if (webserviceTime > 0)
            {
                if (builder.Length > 0)
                {
                    builder.Append(", ");
                }
                builder.Append($"Webservice: {webserviceTime} (Count {webserviceCount})");
            }
            if (httpInaTime > 0)
            {
                if (builder.Length > 0)
                {
                    builder.Append(", ");
                }
                builder.Append($"Http Ina: {httpInaTime} (Count {httpInaCount})");
            }
            if (clientTime > 0)
            {
                if (builder.Length > 0)
                {
                    builder.Append(", ");
                }
                builder.Append($"Client: {clientTime}");
            }
            if (inAtDialog > 0)
            {
                if (builder.Length > 0)
                {
                    builder.Append(", ");
                }
                builder.Append($"User at dialog: {inAtDialog}");
            }
            if (asyncMixedTime > 0)
            {
                if (builder.Length > 0)
                {
                    builder.Append(", ");
                }
                builder.Append($"Async mixed: {asyncMixedTime}");
            }
            if (epmServerTime > 0)
            {
                if (builder.Length > 0)
                {
                    builder.Append(", ");
                }
                // After its separator, the EPM entry starts with a newline, so it sits on its own
                // line within the same summary text.
                builder.Append(Environment.NewLine + $"EPM server calls {epmServerTime} Count {epmServerCount}");
            }

            // The ">> " prefix is added only to non-empty text; an empty summary is still added as
            // an empty child line. Example: ">> RFC: 300 (Count 2), Client: 500".
            if (builder.Length > 0)
            {
                builder.Insert(0, ">> ");
            }

            var profilingSummaryLine = builder.ToString();
            treeNode.Children.Add(new NodeWrapper(profilingSummaryLine));
            return treeNode;
        }

		#endregion Methods
        
        /// <summary>
        /// The root gets "Overview". A node is numbered "Step N" when its parent is the root. It is
        /// also numbered when its parent has type NONE, is the only child of its own parent, and
        /// that grandparent's parent is the root. Short-circuit evaluation means the deeper parent
        /// chain is read only when the parent is not the root. Each numbered node increments the
        /// counter, so numbers follow traversal order.
        /// </summary>
        private string GetNodeText(IListenerNode iListenerNode)
        {
            String messageText;
            if (iListenerNode.IsRootNode)
            {
                messageText = "Overview";
            }
            else if (iListenerNode.ParentNode.IsRootNode ||
                     (iListenerNode.ParentNode.ProfilingTimeType == ProfilingTimeType.NONE &&
                      iListenerNode.ParentNode.ParentNode.Children.Count == 1 && 
                      iListenerNode.ParentNode.ParentNode.ParentNode.IsRootNode))
            {
                messageText = $"Step {_outerNodeCounter}: {iListenerNode}";
                _outerNodeCounter++;
            }
            else
            {
                messageText = iListenerNode.ToString();
            }
            return messageText;
        }

    #region Commands


    /// <summary>
    /// Exchange stores 1 and returns the previous value, so a call arriving while another insert
    /// holds the flag returns at once; the finally sets the flag back to 0.
    /// </summary>
    private void InsertResultHtmlToNewWorkbook()
    {
      try
      {
        // Prevent re-entrancy
        if (Interlocked.Exchange(ref _mLockInt, 1) != 0)
          return;

        InsertResultHtmlToNewWorkbookInner();
      }
      finally
      {
        Interlocked.Exchange(ref _mLockInt, 0);
      }
    }

    /// <summary>
    /// Creates the spreadsheet application through COM from a class id. It uses the active
    /// workbook, or adds one when none is active. It places a new timestamp-named sheet after the
    /// last sheet, or reuses the first sheet of a freshly added workbook. It then pastes the
    /// generated HTML at A1, sizes columns and rows, writes difference formulas into column E,
    /// groups the rows and makes the application visible.
    /// </summary>
    private void InsertResultHtmlToNewWorkbookInner()
    {
      var groupingDimensions = new[] { "A1", "B1", "C1" };
      dynamic newSheet = null;

      dynamic app = null;

      try
      {
        app = Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
        var workbook = app.ActiveWorkbook;
        var excelWorkbook = workbook ?? app.Workbooks.Add(System.Type.Missing);
        // True only when no workbook was active and one was just added; that workbook's first
        // sheet is then used instead of adding another sheet.
        var newSheetAdded = !Equals(excelWorkbook, workbook);

        if (excelWorkbook == null)
          throw new InvalidOperationException("There is no valid active workbook.");

        // Events are switched off while the sheet is set up and switched back on in the finally,
        // even when setup throws.
        app.EnableEvents = false;
        app.StandardFontSize = 10;

        var addBefore = excelWorkbook.Sheets?[excelWorkbook.Sheets.Count];

        var addAfter = newSheetAdded
        ? excelWorkbook.Sheets?[1]
        : excelWorkbook.Worksheets?.Add(After: addBefore) as Worksheet;

        newSheet = addAfter;

        if (newSheet == null)
          throw new InvalidOperationException("Could not add a new sheet to the Excel workbook.");

        // The sheet name takes the current local time in the pattern yyyy-MM-dd HHmmss, without
        // colons.
        newSheet.Name = string.Format("Profiling - {0:yyyy-MM-dd HHmmss}", DateTime.Now);
      }
      catch (Exception ex)
      {
        // The error is logged but not rethrown. newSheet is set to null so the paste below is
        // skipped, while the HTML generation still runs and still fills the clipboard.
        TraceLog.Error(FrameworkLogCategory.Default, "Caught exception while creating a new workbook, thus content will be copied to clipboard." +
          string.Format("\r\nDetails:{0}", ex));
        newSheet = null;
      }
      finally
      {
        if (app != null)
          app.EnableEvents = true;
      }

      // Must run before PasteSpecial, because this call places the HTML on the clipboard that the
      // paste reads from.
      var htmlString = GenerateDocumentAndCopyAsHtml();
      if (string.IsNullOrWhiteSpace(htmlString) || newSheet == null)
      {
        TraceLog.Debug(FrameworkLogCategory.Default, "New sheet: '" + newSheet?.Name + "', HTML String: " + htmlString);
        TraceLog.Error(FrameworkLogCategory.Default, "Could not get a valid HTML string to be appended to a new worksheet or failed to insert a new sheet.");
        return;
      }

      newSheet.Range["A1"].Select();
      newSheet.PasteSpecial();

      // Columns A to C are first widened to 100 and then auto-fitted to their content.
      foreach (var g in groupingDimensions)
      {
        var rowHeaders = newSheet.Range[g];
        rowHeaders.EntireColumn.ColumnWidth = 100;
        rowHeaders.EntireColumn.AutoFit();
      }

      newSheet.UsedRange.Rows.AutoFit();
      // Row 6 gets a fixed height after the row autofit, so the autofit cannot override it.
      newSheet.Range["A6"].EntireRow.RowHeight = 26;

      var rowCount = newSheet.UsedRange.Rows.Count;
      // Column E from row 10 on gets the difference between the D value of a row and the row above
      // it. Example: in row 12 the formula is =D12-D11. The array has one row for each of the
      // rowCount - 9 rows of the range E10:E{rowCount}. The array size must be positive, so the
      // used range has to have more than 9 rows.
      var formulas = Array.CreateInstance(typeof(object), rowCount - 9, 1);
      for (int i = 0; i < rowCount - 9; i++)
        formulas.SetValue($"=D{i + 10}-D{i + 9}", i, 0);

      newSheet.Range[$"E10:E{rowCount}"].Formula = formulas;

      // The finally makes the application visible even when row grouping throws.
      try
      {
        GroupRowsByLevel(newSheet, true);
      }
      finally
      {
        if (!app.Visible)
        {
          app.Visible = true;
        }
      }
    }

    /// <summary>
    /// Returns the transformed HTML, which is also placed on the clipboard, or null. An empty
    /// stylesheet resource falls back to the plain-text copy of Nodes. A null document or one
    /// without child nodes also returns null, leaving the clipboard untouched. Any exception is
    /// logged at debug level with the stylesheet, the XML and any partial result, then rethrown to
    /// the caller.
    /// </summary>
    private string GenerateDocumentAndCopyAsHtml()
    {
      string result = null;

      // If there is not an available transformation, copy the contents unformatted
      if (string.IsNullOrWhiteSpace(Resources.StatisticTransformation))
      {
        TraceLog.Error(FrameworkLogCategory.Default, "The style sheet for statistics transformation is empty, therefore unformatted text will be copied to clipboard.");
        CopyDetailToClipboard();
        return null;
      }

      var xmlDocument = GenerateXmlDocument();
      try
      {
        using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(Resources.StatisticTransformation)))
        using (var xmlTextReader = new XmlTextReader(memoryStream))
        {
          var transform = new XslCompiledTransform();
          transform.Load(xmlTextReader);

          // Checked after the stylesheet loads, so a broken stylesheet still throws even when
          // there are no results.
          if (xmlDocument?.DocumentElement?.HasChildNodes != true)
          {
            TraceLog.Warn(FrameworkLogCategory.Default,
              "There are not child nodes available in the generated profiling results XML document.");

            return null;
          }
          
          // The generated document is re-read from its InnerXml text through a reader from
          // FortifiedXmlReaderFactory, and the output goes to a memory stream.
          using (var resultStringReader = new StringReader(xmlDocument.InnerXml))
          using (var resultReader = FortifiedXmlReaderFactory.Create(resultStringReader))
          using (var resultMemoryStream = new MemoryStream())
          {
            transform.Transform(resultReader, null, resultMemoryStream);
            // The stream is rewound so the StreamReader starts at the beginning; without this,
            // ReadToEnd returns an empty string.
            resultMemoryStream.Position = 0;

            using (var strMmry = new StreamReader(resultMemoryStream, Encoding.UTF8))
            {
              result = strMmry.ReadToEnd();
            }
          }
        }

        if (string.IsNullOrWhiteSpace(result))
        {
          return null;
        }

        // Wrap attempts to invoke clipboard operations after that
        for (var i = 10; i > 0; i--)
        {
          try
          {
            Clipboard.SetDataObject(result);
            break;
          }
          catch (Exception)
          {
            // Up to ten attempts with 100 ms pauses, at most 900 ms of waiting in total. The
            // failure with i equal to 1 is the tenth, and it is rethrown to the outer catch.
            if (i < 2)
            {
              throw;
            }
            Thread.Sleep(100);
          }
        }
      }
      catch (Exception ex)
      {
        TraceLog.Debug(FrameworkLogCategory.Default, "Exception occurred: '" + ex.Message + "'" +
                                                     "\r\nStyle sheet: " + Resources.StatisticTransformation +
                                                     "\r\nProfiling results XML: " + xmlDocument?.InnerXml +
                                                     "\r\nResulted HTML: " + result);
        // Rethrown so that callers such as CopyByOption see the failure; their finally blocks
        // still run.
        throw;
      }

      return result;
    }

    /// <summary>
    /// Only an explicit false from ShowDialog cancels the export. The XML is built after the dialog
    /// closes and saved into the stream the dialog opens, which the using block disposes.
    /// </summary>
    private void GenerateDocumentAndWriteToFile()
    {
      var dialog = new Microsoft.Win32.SaveFileDialog
      {
        Filter = "XML File|*.xml",
        Title = "Save the result as XML an file",

      };

      if (dialog.ShowDialog() == false)
      {
        return;
      }

      var xmlDocument = GenerateXmlDocument();
      if (dialog.FileName != String.Empty)
      {
        using (var fs = (FileStream)dialog.OpenFile())
        {
          xmlDocument.Save(fs);
        }
      }
    }

    /// <summary>
    /// Works from the stored root node, not from the display tree in Nodes. The mapping supplies
    /// format strings with {0} and {1} placeholders and a root prefix to the converter.
    /// </summary>
    private XmlDocument GenerateXmlDocument()
    {
      var xmlMapping = new PropertyToStringMapping
      {
        AtDialogText = "{0}",
        ClientText = "{0}",
        HttpInaText = "Count: {0} (Count {1})",
        OdbcText = "Time: {0} (Count {1})",
        RfcText = "Time: {0} (Count {1})",
        WebServiceText = "Time: {0} (Count {1})",
        AsyncBracket = "Time: {0} (Count {1})",
        RootText = "Root: "
      };

      var resultConverter = new ResultToXmlRepresentationConverter(_rootNode, xmlMapping);
      return resultConverter.CreateXmlDocumentFromNode();
    }

    /// <summary>
    /// The level starts at -1 so that the first increment in AppendNodeToText puts top-level nodes
    /// at level 0, without indentation.
    /// </summary>
    private void CopyDetailToClipboard()
    {
      var sb = new StringBuilder();
      var cLevel = -1;
      foreach (var childNode in Nodes)
      {
        AppendNodeToText(childNode, sb, ref cLevel);
      }
      Clipboard.SetText(sb.ToString());
    }

		/// <summary>
		/// Walks a node and its children depth-first, one line per node. Level 0 is written flush
		/// left. Level n takes the first 2n-1 characters of _spacerHuge plus two spaces: level 1
		/// gives 1 + 2 = 3 spaces and level 2 gives 3 + 2 = 5. Above level 68, 2n exceeds 136 and
		/// the full 136-space string is used.
		/// </summary>
		private void AppendNodeToText(NodeWrapper iNode, StringBuilder iSb, ref int cLevel)
		{
			cLevel++;
			if (cLevel > 0)
			{
				var spacerForLevel = cLevel * 2 > _spacerHuge.Length ? _spacerHuge : _spacerHuge.Substring(0, (cLevel * 2) - 1);
				iSb.AppendLine(spacerForLevel + _spacer + iNode.MessageText);
			}
			else
			{
				iSb.AppendLine(iNode.MessageText);
			}

			foreach (var childNode in iNode.Children)
			{
				AppendNodeToText(childNode, iSb, ref cLevel);
			}
            // The shared ref counter is stepped back after the children, so siblings are written
            // at the same level.
            cLevel--;
            
        }

        /// <summary>
        /// Shows a wait cursor and restores it in the finally, even when an option throws. The
        /// workbook option goes through CopyAsHtmlCommand, so configuration can still turn it into
        /// a clipboard-only copy. Values not listed in the switch do nothing.
        /// </summary>
        private void CopyByOption()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                switch(CopyOption)
                {
                    case CopyOptions.CopyToNewWorkbook:
                        CopyAsHtmlCommand.Execute(null);
                        break;
                    case CopyOptions.CopyToClipboard:
                        GenerateDocumentAndCopyAsHtml();
                        break;
                    case CopyOptions.ExportToXml:
                        ExportCommand.Execute(null);
                        break;                    
                }                
            }                        
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
                

        /// <summary>
        /// Read by the CanExecute of CopyByOptionCommand, which disables copying while the view is
        /// closing.
        /// </summary>
        public bool IsClosing { get; internal set; }

        /// <summary>
        /// Each get reads SupportConfiguration anew and returns a new command. When
        /// InsertCopiedProfilingResultsToNewSheet is false, only the clipboard copy runs; otherwise
        /// the guarded workbook insert runs.
        /// </summary>
        public ICommand CopyAsHtmlCommand
    {
      get
      {
        var supportConfiguration = new SupportConfiguration();
        if (supportConfiguration.InsertCopiedProfilingResultsToNewSheet.Value == false)
        {
          return new RelayCommand(() => { GenerateDocumentAndCopyAsHtml(); });
        }

        return new RelayCommand(InsertResultHtmlToNewWorkbook);
      }
    }

        public ICommand ExportCommand
        {
            get
            {
                return new RelayCommand(GenerateDocumentAndWriteToFile);
            }
        }

        /// <summary>
        /// The order matters. The counter reset makes the rebuilt steps start at 1 again. Clearing
        /// Nodes first stops Initialize from appending a second copy. The root is reset before the
        /// rebuild reads it.
        /// </summary>
        public ICommand ClearCommand
        {
            get
            {
                return new RelayCommand(
                    () =>
                    {
                        _outerNodeCounter = 1;
                        Nodes.Clear();
                        _rootNode?.ResetIfRootNode();
                        Initialize(_rootNode);
                    }
                );
            }
        }

        public ICommand CopyCommand
        {
            get { return new RelayCommand(() => { CopyDetailToClipboard(); }); }
        }

        /// <summary>
        /// Cached, so bindings see a single command instance. It can execute while not closing and
        /// while at least one top-level node's text differs from NO_PROFILING, ignoring case. For
        /// example, ["Nothing done yet"] enables it, while ["No Profiling"] or an empty Nodes
        /// disables it.
        /// </summary>
        private ICommand _copyByOptionCmd;
        public ICommand CopyByOptionCommand
        {          
            get
            {
                return _copyByOptionCmd ?? (_copyByOptionCmd = new RelayCommand(CopyByOption,
                    () => 
                    {
                        return !IsClosing && Nodes.Any(n => string.Equals(n.MessageText, NO_PROFILING, StringComparison.OrdinalIgnoreCase) == false);
                    }
                ));
            }
        }

        public string Title { get; private set; }
        public ObservableCollection<NodeWrapper> Nodes { get; private set; }

        public IDictionary<CopyOptions, string> CopyOptionsCollection { get; private set; }
        public string CloseLabel { get; private set; }
    public string ExportLabel { get; private set; }
    public string ClearLabel { get; private set; }
    public string CopyLabel { get; private set; }

    public string SummaryLabel { get; private set; }
        public string LegendLabel { get; private set; }
        public string LegendHeaderLabel { get; private set; }
        public string SummaryHeaderLabel { get; private set; }
        /// <summary>
        /// One of the CopyOptionsCollection keys, set from outside and read by CopyByOption to pick
        /// the action.
        /// </summary>
        public CopyOptions CopyOption
        {
            get; set;
        }

        #endregion Commands
  }
}
