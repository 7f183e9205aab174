/*
 * Shows the profiling statistics of a workbook's application steps as a tree inside a dialog, and
 * copies them to the clipboard. Fill checks whether statistics exist, then hands each step to a
 * summary or detail builder depending on mDisplayMode. The summary builder also stores a key/value
 * Dictionary in each step node's Tag, and the tab-separated summary copy reads it back. Changing
 * the combo box sets mDisplayMode and calls Fill again with the workbook kept in mModelApp, so
 * switching views redraws the workbook last passed to Fill. The detail copy walks the rendered
 * tree recursively and writes indented text lines.
 */
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


namespace dramevel.ip.bi.pioneer.controls.statistics
{
    public class CnStatisticsListControl : CnBaseDialog
    {
        #region constants

        /// <summary>
        /// Indentation source for the detailed copy: AppendNodeToText takes its first cLevel*2-1
        /// characters, e.g. 1 at level 1 and 3 at level 2, or the whole string once the level is
        /// too deep.
        /// </summary>
        private const string cSpace = "| | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | | ";
        /// <summary>
        /// Marker placed between the indent and the node text for every node below the root level
        /// in the detailed copy.
        /// </summary>
        private const string cNode = "- ";

        /// <summary>
        /// Events that are shorter than this threshold will not be shown in the Statistic.
        /// </summary>
        private const int cMinMillisForEventToShow = 1;

        #endregion

        #region Member Variables

        /// <summary>
        /// Picks the step builder used by Fill and the copy format. It starts as Summary, matching
        /// the combo's initial text, and is later replaced by the cast of the combo's selected
        /// index.
        /// </summary>
        private DisplayMode mDisplayMode = DisplayMode.Summary;
        /// <summary>
        /// Workbook last passed to Fill, kept so the view switch can rebuild the tree; the step
        /// builders also read step descriptions through its connectivity context's statistic
        /// manager.
        /// </summary>
        private CrModelApplication mModelApp;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public CnStatisticsListControl()
		{
			InitializeComponent();
		}
		                  
		#endregion
         
		#region methods

        /// <summary>
        /// Displays the available statistic information for workbook <paramref name="iAppl"/> inside the tree.
        /// </summary>
        /// <param name="iAppl">Workbook</param>
        public void Fill(CrModelApplication iAppl)
        {
            // Stored before any check, so a later view switch redraws the same workbook even when
            // it only shows a message.
            mModelApp = iAppl;

            // Makes both Enter and Escape trigger the close button.
            CancelButton = closeButton;
            AcceptButton = closeButton;
            Text = CoLanguageOptions.GetLocalizedText("tit.statistic", "Workbook Profiling Statistics");

            IStatisticApplicationStep lStatisticApplicationStep;
            CnSingleColTreeNodeAdv    lTopNode;
            // Clearing first makes every call, including the refill on a view change, replace the
            // tree rather than append to it.
            mTree.Nodes.Clear();
            // The three guards run in this order and each leaves exactly one message node: no
            // application object yet, profiling switched off, then no master system alias on the
            // connectivity context.
            if (iAppl != null && iAppl.BicsApplication == null)
            {
                lTopNode = new CnSingleColTreeNodeAdv("Nothing done yet");
                mTree.Nodes.Add(lTopNode);
                return;
            }
            if (iAppl != null && !iAppl.BicsApplication.isProfilingActive())
            {
                lTopNode = new CnSingleColTreeNodeAdv("No Profiling");
                mTree.Nodes.Add(lTopNode);
                return;
            }
            if (iAppl != null && string.IsNullOrEmpty(iAppl.ConnectivityContext.MasterSystemAlias))
            {
                lTopNode = new CnSingleColTreeNodeAdv("No Profiling. First Connection does not support statistics.");
                mTree.Nodes.Add(lTopNode);
                return;
            }

            if (iAppl.BicsApplication != null)
            {

                // Steps come from the application's statistic manager as a Java List, read by
                // index and cast; each becomes a root-level entry, and detail mode may put a
                // wait-time node before it.
                List lStatisticApplicationSteps = iAppl.BicsApplication.getStatisticManager().getApplicationSteps();
                if (lStatisticApplicationSteps.size() == 0)
                {
                    lTopNode = new CnSingleColTreeNodeAdv("No steps executed yet");
                    mTree.Nodes.Add(lTopNode);
                }
                else
                {
                    for (int i = 0; i < lStatisticApplicationSteps.size(); i++)
                    {
                        lStatisticApplicationStep = (IStatisticApplicationStep)lStatisticApplicationSteps.get(i);
                        // Steps are added in list order, so root nodes keep the order in which the
                        // statistic manager returns them.
                        AddStatisticStep(lStatisticApplicationStep);
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on mDisplayMode; any value other than Summary, which means Detail, uses the
        /// detailed layout.
        /// </summary>
        private void AddStatisticStep(IStatisticApplicationStep iStep)
        {
            switch (mDisplayMode)
            {
                case DisplayMode.Summary:
                    AddStepSummary(iStep);
                    break;
                default:
                    AddStepDetail(iStep);
                    break;
            }       
        }

        /// <summary>
        /// Builds one root node "Step N (description)", where N is the zero-based index plus one,
        /// so index 0 gives "Step 1". Its children show overall, remote and local runtime, plus a
        /// "Details for BW" branch with the step UID and RFC count. The same values go into a
        /// Dictionary tag on the root node, under the keys CopySummary reads.
        /// </summary>
        private void AddStepSummary(IStatisticApplicationStep iStep)
        {
            int numberStep  = iStep.getIndex() + 1;
            string text = "Step " + numberStep;
            iStep.getJavaStatisticEvents().iterator();
            text += " (" + mModelApp.ConnectivityContext.StatisticManager.GetTextForStep(iStep.getIndex()) + ")";

            // Each key is added once; Dictionary.Add throws on a repeated key, so a new column
            // needs a new key here and a matching lookup in CopySummary.
            Dictionary<string, string> tag = new Dictionary<string, string>();
            tag.Add("Description", text);

            CnSingleColTreeNodeAdv node = new CnSingleColTreeNodeAdv(text);

            // Stores the zero-based index, not the displayed step number, so copied rows start at
            // 0.
            tag.Add("Step", iStep.getIndex().ToString());
            mTree.Nodes.Add(node);

            text = "OverallTime: \t" + iStep.getRuntime() + "ms";
            CnSingleColTreeNodeAdv lTopTime = new CnSingleColTreeNodeAdv(text);
            tag.Add("OverallTime", iStep.getRuntime().ToString());
            node.Nodes.Add(lTopTime);
       
            text = "RemoteTime: \t" + iStep.getRemoteRuntime() + "ms";
            CnSingleColTreeNodeAdv remoteTime = new CnSingleColTreeNodeAdv(text);
            tag.Add("RemoteTime", iStep.getRemoteRuntime().ToString());
            node.Nodes.Add(remoteTime);

            text = "LocalTime: \t" + iStep.getLocalRuntime() + "ms";
            CnSingleColTreeNodeAdv localTime = new CnSingleColTreeNodeAdv(text);
            tag.Add("LocalTime", iStep.getLocalRuntime().ToString());
            node.Nodes.Add(localTime);

            text = "Details for BW";
            CnSingleColTreeNodeAdv bwTopTime = new CnSingleColTreeNodeAdv(text);
            node.Nodes.Add(bwTopTime);

            text = "Step UID: \t" + iStep.getStatisticStepUID();
            CnSingleColTreeNodeAdv stepUID = new CnSingleColTreeNodeAdv(text);
            bwTopTime.Nodes.Add(stepUID);
            tag.Add("BWStepUId", iStep.getStatisticStepUID());

            int lRFCCount = this.getRFCCount(iStep) ;
            text = "RFC Calls: \t" + lRFCCount;
            CnSingleColTreeNodeAdv rfcCount = new CnSingleColTreeNodeAdv(text);
            bwTopTime.Nodes.Add(rfcCount);
            tag.Add("RFCCount", lRFCCount.ToString());

            node.Tag = tag;

        }

        /// <summary>
        /// Counts every client event of the step whose handle type name is "BRFC", at any nesting
        /// depth and without the runtime threshold; three BRFC events among ten events give 3.
        /// </summary>
        int getRFCCount(IStatisticApplicationStep iStep )
        {
            int res = 0;
            //get Rfc statistics for BW
            Iterator it = iStep.getJavaStatisticEvents().iterator();
            while (it.hasNext())
            {
                IStatisticEvent e = (IStatisticEvent)it.next();
                if (e.getEventType().getHandleType().getName().Equals("BRFC"))
                    res++;
            }
            return res;
        }

        int getRFCCountChilds(IStatisticEvent iParentEvent, int iCount)
        {
            Iterator it =  iParentEvent.getStep().getJavaStatisticEvents().iterator();
            while (it.hasNext())
            {
                IStatisticEvent e = (IStatisticEvent)it.next();
                if (e.getParentEvent() == iParentEvent)
                {
                    getRFCCountChilds(e, iCount);
                }
            }
            return iCount;
        }

        /// <summary>
        /// Detail layout: an optional wait-time line as its own root node, then a root node with
        /// all the step's times on one line, then four child sections.
        /// </summary>
        private void AddStepDetail(IStatisticApplicationStep iStep)
        {
            // Added only when either wait runtime is non-zero; the node sits above its step node
            // as a sibling, not as a child.
            if ((iStep.getUserWaitRuntime() != 0) || (iStep.getOlapFrontEndUserWaitRuntime() != 0))
            {
                var lBuild =
                    "WaitTime: " + iStep.getUserWaitRuntime()
                                                                                   + " ms, Olap Front End: " +
                                                                                   iStep.getOlapFrontEndUserWaitRuntime()
                                                                                   + " ms";
                CnSingleColTreeNodeAdv lUserWaitTimeNode = new CnSingleColTreeNodeAdv(lBuild);
                mTree.Nodes.Add(lUserWaitTimeNode);
            }

            CnSingleColTreeNodeAdv lStepNode = new CnSingleColTreeNodeAdv("Step " +
                                                                          (iStep.getIndex() + 1) + " (" +
                                                                          mModelApp.ConnectivityContext.
                                                                              StatisticManager.
                                                                              GetTextForStep(iStep.getIndex()) +
                                                                          "): OverallTime " + iStep.getRuntime()
                                                                          + " ms RemoteTime " +
                                                                          iStep.getRemoteRuntime() +
                                                                          " ms LocalTime " + iStep.getLocalRuntime() +
                                                                          " ms");
            mTree.Nodes.Add(lStepNode);

            // The call order here fixes the order of the sections under the step node and in the
            // detailed copy.
            AddJavaStatistics(iStep, lStepNode);
            AddOlapEvents(iStep, lStepNode);
            AddHandleTypeStatistic(iStep, lStepNode);
            AddDataManagerEvents(iStep, lStepNode);
        }

        /// <summary>
        /// Adds a "Client statistic" section and places only root events, those without a parent,
        /// directly under it; AddJavaChildStatistics attaches their descendants.
        /// </summary>
        private void AddJavaStatistics(IStatisticApplicationStep iStep,
                                       CnSingleColTreeNodeAdv iNode)
        {
            CnSingleColTreeNodeAdv lTopNode =
                new CnSingleColTreeNodeAdv("Client statistic: " + iStep.getJavaEventsRuntime() + " ms");
            iNode.Nodes.Add(lTopNode);

            var lIt = iStep.getJavaStatisticEvents().iterator();
            while (lIt.hasNext())
            {
                var lIStatisticEvent = (IStatisticEvent)lIt.next();
                // Events with a gross runtime below cMinMillisForEventToShow, i.e. 0 ms, are
                // dropped. Children are only visited from shown parents, so the whole subtree of a
                // dropped event disappears as well.
                if (lIStatisticEvent.getParentEvent() == null &&
                    (lIStatisticEvent.getGrossRuntime() >= cMinMillisForEventToShow))
                {
                    AddJavaChildStatistics(lIStatisticEvent, lTopNode);
                }
            }
        }

        /// <summary>
        /// Adds a node for the event, then scans the step's full event list for events whose parent
        /// is this event and recurses into each. Every level rescans the whole list, so the work
        /// grows with the event count times the size of the tree.
        /// </summary>
        private void AddJavaChildStatistics(IStatisticEvent iParentEvent,
                                            CnSingleColTreeNodeAdv iNode)
        {
            CnSingleColTreeNodeAdv lEventNode = new CnSingleColTreeNodeAdv(GetEventText(iParentEvent));
            iNode.Nodes.Add(lEventNode);

            var lIt = iParentEvent.getStep().getJavaStatisticEvents().iterator();
            while (lIt.hasNext())
            {
                var lIStatisticEvent = (IStatisticEvent) lIt.next();
                // The parent match is by reference, so an event appears only under the exact
                // object returned by getParentEvent.
                if (lIStatisticEvent.getParentEvent() == iParentEvent &&
                    (lIStatisticEvent.getGrossRuntime() >= cMinMillisForEventToShow))
                {
                    AddJavaChildStatistics(lIStatisticEvent, lEventNode);
                }
            }
        }

        /// <summary>
        /// Formats one event line. A BRFC event with a handle shows only its gross runtime and
        /// object name, e.g. "40 ms: Q1". Other events show the gross runtime, the net runtime only
        /// when it differs and is non-zero, the counter when non-zero, then the event name, object
        /// name and event id. Gross 12, net 5 and counter 3 give "12 / 5 ms, 3: Read Q1(7)"; with
        /// counter 0 the line reads "12 / 5 ms: Read Q1(7)".
        /// </summary>
        private string GetEventText(IStatisticEvent iEvent)
        {
            if (iEvent.getEventType().getHandleType().getName().Equals("BRFC") &&
                iEvent.getStatisticHandle() != null)
            {
                return iEvent.getGrossRuntime() + " ms: " + iEvent.getStatisticHandle().getObjectName();
            }
            else
            {
                return iEvent.getGrossRuntime() + (iEvent.getGrossRuntime() != iEvent.getNetRuntime() && iEvent.getNetRuntime() != 0? " / " + iEvent.getNetRuntime() : "") + " ms" + (iEvent.getCounter() == 0 ? ": " : ", " + iEvent.getCounter() + ": ") + iEvent.getEventType().getEventName() + " " + (iEvent.getStatisticHandle() == null || iEvent.getStatisticHandle().getObjectName() == null ? "" : iEvent.getStatisticHandle().getObjectName()) + "(" + iEvent.getEventType().getEventId() + ")";
            }
        }

        /// <summary>
        /// Olap front-end events are listed flat in list order, without the runtime threshold and
        /// without nesting.
        /// </summary>
        private void AddOlapEvents(IStatisticApplicationStep iStep,
                                   CnSingleColTreeNodeAdv iNode)
        {
            CnSingleColTreeNodeAdv lTopNode =
                new CnSingleColTreeNodeAdv("Olap statistic: " + iStep.getOlapFrontEndEventsRuntime() + " ms");
            iNode.Nodes.Add(lTopNode);

            var lIStatistcEvents = iStep.getOlapFrontEndEvents();            
            for (var eventIndex = 0; eventIndex < lIStatistcEvents.size(); eventIndex++)
            {
                var lIStatisticEvent = (IStatisticEvent)lIStatistcEvents.get(eventIndex);
                CnSingleColTreeNodeAdv lEventNode = new CnSingleColTreeNodeAdv(GetEventText(lIStatisticEvent));
                lTopNode.Nodes.Add(lEventNode);
            }
        }

        /// <summary>
        /// Lists each Olap handle type with the front-end runtime that getOlapFrontEndEventsRuntime
        /// assigns to it. The section header shows the step's total Olap front-end runtime, the
        /// same figure as the Olap section.
        /// </summary>
        private void AddHandleTypeStatistic(IStatisticApplicationStep iStep, CnSingleColTreeNodeAdv iNode)
        {
            CnSingleColTreeNodeAdv lTopNode =
                new CnSingleColTreeNodeAdv("Handle type statistic: " + iStep.getOlapFrontEndEventsRuntime() + " ms");
            iNode.Nodes.Add(lTopNode);

            Iterator lIt = iStep.getOlapFrontEndHandleTypes().iterator();
            while (lIt.hasNext())
            {
                var lStatisticsHandleType = (StatisticHandleType) lIt.next();
                CnSingleColTreeNodeAdv lEventNode =
                    new CnSingleColTreeNodeAdv(lStatisticsHandleType.getName() + ": " +
                                               iStep.getOlapFrontEndEventsRuntime(lStatisticsHandleType) + " ms");
                lTopNode.Nodes.Add(lEventNode);
            }
        } 

        /// <summary>
        /// Each data manager event becomes one node showing its ToString text, in list order.
        /// </summary>
        private void AddDataManagerEvents(IStatisticApplicationStep iStep, CnSingleColTreeNodeAdv iNode)
        {
            CnSingleColTreeNodeAdv lTopNode =
                new CnSingleColTreeNodeAdv("Data manager statistic: " + iStep.getDataManagerEventsRuntime() + " ms");
            iNode.Nodes.Add(lTopNode);

            var lDataManagerEvents = iStep.getDataManagerDataEvent();
            for (var i = 0; i < lDataManagerEvents.size(); i++)
            {
                object lDataManagerEvent = lDataManagerEvents.get(i);
                CnSingleColTreeNodeAdv lEventNode =
                    new CnSingleColTreeNodeAdv(lDataManagerEvent.ToString());
                lTopNode.Nodes.Add(lEventNode);
            }
        }

        #endregion

        #region commandMethods
        /// <summary>
        /// Closes the dialog by setting its result to OK.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Copies the currently displayed statistic tree to the clipboard
        /// </summary>
        /// <param name="sender">Copy button</param>
        /// <param name="e">EventArgs</param>
        private void CopyButton_Click(object sender, EventArgs e)
        {
            // The copy format follows the current view: tab-separated rows for Summary, indented
            // tree text for Detail.
            switch (mDisplayMode)
            {
                case DisplayMode.Summary:
                    CopySummary();
                    break;
                default:
                    CopyDetail();
                    break;
            }
        }

        /// <summary>
        /// Writes a header row, then one tab-separated row for each root node carrying a Dictionary
        /// tag. Message nodes such as "No Profiling" have no tag and give no row. The column order
        /// follows the order of the TryGetValue checks below, which must stay aligned with the
        /// header.
        /// </summary>
        private void CopySummary()
        {
                StringBuilder sb = new StringBuilder();
                string separator = "\t";
                sb.Append("Step" + separator + "Overall Time[ms]" + separator + "Remote Time[ms]" + separator + "Local Time[ms]" + separator + "Description");
                sb.Append(separator + "BW Statistic STEPUID" + separator + "BW RFC Count");

            sb.Append(Environment.NewLine);

                foreach (object node in mTree.Nodes)
                {
                    // `as` yields null for a node without a Dictionary tag, which skips that node.
                    Dictionary<string, string> lTag = (((CnSingleColTreeNodeAdv)node).Tag as Dictionary<string, string>);
                    if (lTag != null)
                    {
                        string s;
                        // A missing key leaves its column out, which shifts the later columns left
                        // in that row.
                        if (lTag.TryGetValue("Step", out s))
                        {
                            sb.Append(s + "\t");
                        }
                        if (lTag.TryGetValue("OverallTime", out s))
                        {
                            sb.Append(s + "\t");
                        }
                        if (lTag.TryGetValue("RemoteTime", out s))
                        {
                            sb.Append(s + "\t");
                        }
                        if (lTag.TryGetValue("LocalTime", out s))
                        {
                            sb.Append(s + "\t");
                        }
                        if (lTag.TryGetValue("Description", out s))
                        {
                            sb.Append(s + "\t");
                        }
                        if (lTag.TryGetValue("BWStepUId", out s))
                        {
                            sb.Append(s + "\t");
                        }
                        if (lTag.TryGetValue("RFCCount", out s))
                        {
                            sb.Append(s);
                        }
                        sb.Append(Environment.NewLine);
                    }
                    // Sets the clipboard to the text built so far, so after the last root node it
                    // holds every row; with no root nodes the clipboard is left unchanged.
                    Clipboard.SetText(sb.ToString());
                }
        }

        /// <summary>
        /// cLevel starts at -1 so that AppendNodeToText's first increment puts root nodes at level
        /// 0, with no indent.
        /// </summary>
        private void CopyDetail()
        {
                StringBuilder sb = new StringBuilder();
                int cLevel = -1;
                foreach (CnSingleColTreeNodeAdv node in mTree.Nodes)
                {
                    AppendNodeToText(node, sb, ref cLevel);
                }
                Clipboard.SetText(sb.ToString());
        }

        /// <summary>
        /// Recursive depth-first writer. It increments the shared level on entry and decrements it
        /// on exit, so siblings share a level and children sit one deeper. Level 0 writes the bare
        /// text; a deeper level L writes L*2-1 indent characters plus cNode, so a grandchild at
        /// level 2 gets 3 indent characters, then "- ".
        /// </summary>
        private void AppendNodeToText(CnSingleColTreeNodeAdv iNode, StringBuilder iSb, ref int cLevel)
        {
            cLevel++;

            if (cLevel > 0)
            {
                string indent;
                // Once the level exceeds half the string's length, the whole string is used, so
                // Substring never reads past the end.
                if ((cLevel * 2) > cSpace.Length) indent = cSpace;
                else indent = cSpace.Substring(0, cLevel * 2 - 1);

                iSb.AppendLine(indent + cNode + iNode.Text);
            }
            else
                iSb.AppendLine(iNode.Text);

            foreach (CnSingleColTreeNodeAdv node in iNode.Nodes)
            {
                AppendNodeToText(node, iSb, ref cLevel);
            }
            cLevel--;
        }

        /// <summary>
        /// Changes the display of the statistic information depending on the value selected in combo box 'mCmbStatisticView'.
        /// </summary>
        /// <param name="sender">Combobox with statistic configurations</param>
        /// <param name="e">EventArgs</param>
        private void CmbStatisticView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is cast straight to DisplayMode, so the combo items must stay in the
            // enum's order: index 0 is Summary, 1 is Detail.
            CnComboBox lCurrentCombo = sender as CnComboBox;
            mDisplayMode = (DisplayMode) lCurrentCombo.SelectedIndex;
            // Rebuilds the whole tree from the stored workbook in the new layout; Fill clears the
            // old nodes first.
            Fill(mModelApp);
        }

        /// <summary>
        /// Copies the label text of the selected statistic node where the STRG+C has been pressed.
        /// </summary>
        /// <param name="sender">Tree-view with statistic information</param>
        /// <param name="e">KeyEventArgs</param>
        private void mTree_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C copies only the selected node's own line, not its children; the copy button
            // copies the whole tree.
            if (e.Control && e.KeyCode == Keys.C)
            {
                var currentTreeView = sender as CnTreeView;
                if (currentTreeView != null && currentTreeView.SelectedNode != null)
                {
                    Clipboard.SetText(currentTreeView.SelectedNode.Text);
                }
            }
        }
        #endregion

        #region vsDesigner

		#region enums

        /// <summary>
        /// Members must stay in the order of the combo items, since the combo's selected index is
        /// cast to this type.
        /// </summary>
        private enum DisplayMode {
            Summary,
			Detail
		}

		#endregion

        /// <summary>
        /// InitializeComponent does not assign this container, so Dispose's null check skips it.
        /// </summary>
        private IContainer components;
        private CnButton closeButton;
        private CnButton copyButton;
        /// <summary>
        /// The one tree that both views fill; the copy methods and Ctrl+C read from it.
        /// </summary>
        private CnTreeView mTree;
        private CnComboBox mCmbStatisticView;
		 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.closeButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.copyButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mTree = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTreeView();
            this.mCmbStatisticView = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.mTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCmbStatisticView)).BeginInit();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.BorderColor = System.Drawing.Color.Empty;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.ImageListKey = "";
            this.closeButton.Location = new System.Drawing.Point(387, 558);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.TextKey = "";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // copyButton
            // 
            this.copyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.copyButton.BorderColor = System.Drawing.Color.Empty;
            this.copyButton.ImageListKey = "";
            this.copyButton.Location = new System.Drawing.Point(306, 558);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(75, 23);
            this.copyButton.TabIndex = 5;
            this.copyButton.Text = "Copy";
            this.copyButton.TextKey = "";
            this.copyButton.UseVisualStyleBackColor = true;
            this.copyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // mTree
            // 
            this.mTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // mTree.mHelpText
            // 
            this.mTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.mTree.HelpTextControl.Name = "helpText";
            this.mTree.HelpTextControl.Size = new System.Drawing.Size(49, 15);
            this.mTree.HelpTextControl.TabIndex = 0;
            this.mTree.HelpTextControl.Text = "help text";
            this.mTree.Location = new System.Drawing.Point(4, 4);
            this.mTree.Name = "mTree";
            this.mTree.Size = new System.Drawing.Size(458, 548);
            // 
            // mTree.mToolTipControl
            // 
            this.mTree.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.mTree.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mTree.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.mTree.ToolTipControl.Name = "toolTip";
            this.mTree.ToolTipControl.Size = new System.Drawing.Size(41, 15);
            this.mTree.ToolTipControl.TabIndex = 1;
            this.mTree.ToolTipControl.Text = "toolTip";
            this.mTree.TabIndex = 6;
            this.mTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mTree_KeyDown);
            // 
            // mCmbStatisticView
            // 
            this.mCmbStatisticView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCmbStatisticView.ControlCommandProcessor = null;
            this.mCmbStatisticView.DisableCommand = false;
            this.mCmbStatisticView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCmbStatisticView.Items.AddRange(new object[] {
            "Summary View",
            "Detailed View"});
            this.mCmbStatisticView.Location = new System.Drawing.Point(5, 558);
            this.mCmbStatisticView.Name = "mCmbStatisticView";
            this.mCmbStatisticView.Size = new System.Drawing.Size(259, 21);
            this.mCmbStatisticView.TabIndex = 7;
            this.mCmbStatisticView.Text = "Summary View";
            this.mCmbStatisticView.TraceSerializingForSelectedItemsOnly = false;
            this.mCmbStatisticView.SelectedIndexChanged += new System.EventHandler(this.CmbStatisticView_SelectedIndexChanged);
            // 
            // CnStatisticsListControl
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(466, 585);
            this.Controls.Add(this.mCmbStatisticView);
            this.Controls.Add(this.mTree);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.closeButton);
            this.Name = "CnStatisticsListControl";
            this.Text = "Workbook Profiling Statistic";
            this.TextKey = "tit.statistic";
            ((System.ComponentModel.ISupportInitialize)(this.mTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCmbStatisticView)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        
        #endregion
    }
}
