/*
 * Shows each characteristic of the active query view with its current filter in a two-column table
 * of labels, and hides itself when the active view has none. ContextChanged picks the query view
 * from the first view of the command context, stores it through the QueryView setter (which
 * registers this control for result-set-changed events), then rebuilds and shows the table.
 * onEvent only raises the mModelChanged flag; ProcessingFinished later rebuilds once if the flag
 * is set and clears it. RebuildUI and Init_Control share the same teardown of the table's old
 * labels.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using System.Drawing;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;

using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;

using System.Windows.Forms;
using dramevel.ip.bi.pioneer.core;
using System.Collections.Concurrent;
using System.Timers;
using System.Linq;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.common.exceptions;
using System.Diagnostics.CodeAnalysis;
using System.Collections;

namespace dramevel.ip.bi.pioneer.controls.currentview
{
    /// <summary>
    /// Current view control.
    /// </summary>
    public partial class CnCurrentViewTaskPaneControl : CnBaseControl, IEventListener
    {
        /// <summary>
        /// Query view whose characteristics are shown; compared in ContextChanged to skip
        /// rebuilding when the same view becomes active again.
        /// </summary>
        private IQueryView mQueryView;
        /// <summary>
        /// Set by onEvent and cleared by ProcessingFinished or the QueryView setter, so one rebuild
        /// covers any number of events raised while a command runs.
        /// </summary>
        private bool mModelChanged;
        /// <summary>
        /// Tooltip of the last rebuild, kept so it can be disposed on the next rebuild.
        /// </summary>
        private ToolTip mToolTip;

        /// <summary>
        /// Initializes a new instance of the <see cref="CnCurrentViewTaskPaneControl"/> class.
        /// </summary>
        public CnCurrentViewTaskPaneControl()
        {
            // Creates MainPanel and MainTableLayoutPanel, which RebuildUI fills; the labels are
            // added only at the first context change.
            InitializeComponent();

        }

        /// <summary>
        /// Resets the pane to its empty state when no usable query view exists, and is called from
        /// both fallback branches of ContextChanged.
        /// </summary>
        private void Init_Control()
        {
            // clean existing components
            QueryView = null;
            // Hidden here and shown again only by ContextChanged after a successful rebuild.
            this.Visible = false;
            // A snapshot list is iterated because disposing a WinForms control removes it from its
            // parent's Controls collection, which would change the live collection during
            // enumeration.
            foreach (System.Windows.Forms.Control lOldControl in MainTableLayoutPanel.Controls.Cast<System.Windows.Forms.Control>().ToList())
            {
                lOldControl.Dispose();
            }
            // Empties the table in case any entry is left after the dispose loop.
            MainTableLayoutPanel.Controls.Clear();
        }

        /// <summary>
        /// Calls when context is changed to update control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="CoContextChangedEventArgs"/> instance containing the event data.</param>
        public override void ContextChanged(object sender, CoContextChangedEventArgs eventArgs)
        {
            // set QueryView
            CrQueryView lQueryView = CnTypes.Instance.TryGetCrQueryView(eventArgs.CommandContext.FirstView.ModelObject);
            // Null when the first view's model object is not a query view, which leaves the pane
            // empty and hidden.
            if (lQueryView != null)
            {
                IQueryView newQueryView = lQueryView.QueryView;
                // A query view object without an initialized consumer view is treated the same as
                // no query view.
                if (newQueryView == null)
                {
                    // Consumer Query View uninitialized, initialize control
                    Init_Control();
                }
                else
                {
                    // When the stored view is null, Equals(null) is false, so the first non-null
                    // view always triggers a rebuild. An equal view is not rebuilt here; its
                    // changes arrive through onEvent and ProcessingFinished.
                    if (!newQueryView.Equals(this.QueryView))
                    {
                        // different Consumer Query View found, rebuild
                        this.QueryView = newQueryView;
                        // Must follow the assignment, since RebuildUI reads mQueryView.
                        RebuildUI();
                        this.Visible = true;
                    }
                }
            }
            else
            {
                // no Consumer Query View available, initialize control
                Init_Control();
            }
        }

        /// <summary>
        /// Called when processing of a command is finished to update control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="CoProcessingFinishedEventArgs"/> instance containing the event data.</param>
        public override void ProcessingFinished(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // update control if necessary
            if (this.mModelChanged)
            {
                // update UI if model was modified
                RebuildUI();
                // Cleared after the rebuild so later ProcessingFinished calls do nothing until
                // onEvent fires again.
                this.mModelChanged = false;
            }
        }

        /// <summary>
        /// Enables notifications about events.
        /// </summary>
        /// <param name="ie">Event capsule that has to be processed.</param>
        public void onEvent(IEvent ie)
        {
            // No UI work happens here; the rebuild is deferred to ProcessingFinished.
            mModelChanged = true;
        }

        /// <summary>
        /// Represents the control's underlying Consumer Query View
        /// </summary>
        /// <value>
        /// The Consumer Query View.
        /// </value>
        public IQueryView QueryView
        {
            get
            {
                return this.mQueryView;
            }

            set
            {
                this.mQueryView = value;
                // Assigning null, as Init_Control does, only clears the field and registers
                // nothing.
                if (this.mQueryView != null)
                {
                    // set to false since we anyway rebuild the UI after this
                    this.mQueryView.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED, this);
                    this.mModelChanged = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds UI of current view control.
        /// </summary>
        private void RebuildUI()
        {
            // check if the pane should be visible or not
            if (mQueryView != null)
            {
                // A new ToolTip is created on every rebuild; the previous one is disposed first.
                if (mToolTip != null)
                {
                    // Disposing the old tooltip drops its associations with the labels being
                    // replaced below.
                    mToolTip.Dispose();
                }
                // All labels built in this pass share this one tooltip, which stays alive in
                // mToolTip until the next rebuild.
                ToolTip toolTip1 = new ToolTip();
                mToolTip = toolTip1;
                // clean existing components  
                foreach (System.Windows.Forms.Control lOldControl in MainTableLayoutPanel.Controls.Cast<System.Windows.Forms.Control>().ToList())
                {
                    lOldControl.Dispose();
                }
                MainTableLayoutPanel.Controls.Clear();

                // Next free table row. After the first loop it equals the number of restricted
                // characteristics, and the unrestricted rows start there.
                int row = 0;

                // build filter list
                ArrayList notRestrictedCharList = new ArrayList();
                // Restricted characteristics get rows first, in list order, and unrestricted ones
                // are appended afterwards. Example: A restricted, B not, C restricted, D not gives
                // A in row 0, C in row 1, B in row 2, D in row 3 and the empty label in row 4.
                for (int i = 0; i < mQueryView.getCharacteristicsExt().size(); i++)
                {
                    ICharacteristic lChar = (ICharacteristic)mQueryView.getCharacteristicsExt().get(i);
                    // A characteristic counts as restricted only if it supports a selection state,
                    // has one, and that state has at least one component. Everything else falls to
                    // the unrestricted list.
                    if (lChar.supportsSelectionState() && lChar.getSelectionState() != null && !((IUnmodifiableList)lChar.getSelectionState().getComponents()).isEmpty())
                    {
                        // shown when hovering over filter labels
                        string toolTipString1 = lChar.getText() + ": " + lChar.getSelectionState().getDisplayString(PresentationType.MEMBER_ACCESS, true);

                        #region add filter name label
                        System.Windows.Forms.Label lFilterNameLabel = new System.Windows.Forms.Label();
                        lFilterNameLabel.Name = lChar.getName() + "_LabelName" + row;
                        lFilterNameLabel.Text = lChar.getText();
                        lFilterNameLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                        lFilterNameLabel.Dock = DockStyle.Fill;
                        lFilterNameLabel.Margin = new Padding(1);
                        lFilterNameLabel.AutoSize = true;
                        toolTip1.SetToolTip(lFilterNameLabel, toolTipString1);
                        // Column 0 holds the characteristic's text and column 1 holds its
                        // selection, both in the same row.
                        this.MainTableLayoutPanel.Controls.Add(lFilterNameLabel, 0, row);
                        #endregion

                        #region add filter member labels
                        System.Windows.Forms.Label lFilterMemberLabel = new System.Windows.Forms.Label();
                        lFilterMemberLabel.Name = lChar.getName() + "_LabelMember" + row;
                        lFilterMemberLabel.Dock = DockStyle.Fill;
                        lFilterMemberLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                        lFilterMemberLabel.Margin = new Padding(1);
                        lFilterMemberLabel.Text = lChar.getSelectionState().getDisplayString(PresentationType.MEMBER_ACCESS, true);
                        // Unlike the name label, this one does not grow to fit a long selection
                        // string; its size comes from filling its cell.
                        lFilterMemberLabel.AutoSize = false;

                        toolTip1.SetToolTip(lFilterMemberLabel, toolTipString1);
                        this.MainTableLayoutPanel.Controls.Add(lFilterMemberLabel, 1, row);
                        #endregion
                        row++;
                    }
                    else
                    {
                        // Collected rather than added at once, so that all restricted rows appear
                        // above the unrestricted ones.
                        notRestrictedCharList.Add(lChar);
                    }
                }

                // add information about not-restricted characteristics
                if (notRestrictedCharList.Count > 0)
                {
                    for (int notResChar = 0; notResChar < notRestrictedCharList.Count; notResChar++)
                    {

                        // Each label of an unrestricted characteristic uses the same row offset,
                        // row + notResChar.
                        ICharacteristic lChar = (ICharacteristic)notRestrictedCharList[notResChar];
                        string toolTipString = "No members restricted for " + lChar.getText();

                        System.Windows.Forms.Label lFilterNameLabel = new System.Windows.Forms.Label();
                        lFilterNameLabel.Name = lChar.getName() + "_LabelName" + row;
                        lFilterNameLabel.Text = lChar.getText();
                        lFilterNameLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                        lFilterNameLabel.Dock = DockStyle.Fill;
                        lFilterNameLabel.Margin = new Padding(1);
                        lFilterNameLabel.AutoSize = true;
                        toolTip1.SetToolTip(lFilterNameLabel, toolTipString);
                        // Rows continue after the last restricted row: with row = 2, indexes 0 and
                        // 1 go to rows 2 and 3.
                        this.MainTableLayoutPanel.Controls.Add(lFilterNameLabel, 0, row + notResChar);

                        System.Windows.Forms.Label lFilterMemberLabel = new System.Windows.Forms.Label();
                        lFilterMemberLabel.Name = lChar.getName() + "_LabelMember" + row;
                        lFilterMemberLabel.Dock = DockStyle.Fill;
                        lFilterMemberLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                        lFilterMemberLabel.Margin = new Padding(1);
                        // Fixed placeholder text shown in column 1 when a characteristic has no
                        // restricted members.
                        lFilterMemberLabel.Text = "< no members >";
                        lFilterMemberLabel.AutoSize = false;

                        toolTip1.SetToolTip(lFilterMemberLabel, toolTipString);
                        this.MainTableLayoutPanel.Controls.Add(lFilterMemberLabel, 1, row + notResChar);
                    }
                }

                // An empty label placed in the row after the last characteristic, in column 0.
                System.Windows.Forms.Label lFilterDummyLabel = new System.Windows.Forms.Label();
                lFilterDummyLabel.Name = "LabelName_Dummy";
                lFilterDummyLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                lFilterDummyLabel.Dock = DockStyle.Fill;
                lFilterDummyLabel.Margin = new Padding(1);
                lFilterDummyLabel.AutoSize = false;

                // row + notRestrictedCharList.Count is one past the last used row. With no
                // characteristics at all, it lands in row 0.
                this.MainTableLayoutPanel.Controls.Add(lFilterDummyLabel, 0, row + notRestrictedCharList.Count);
            }
        }
    }
}
