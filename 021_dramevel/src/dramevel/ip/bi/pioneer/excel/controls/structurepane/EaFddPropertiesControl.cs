using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.exceptions;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using DrameVel.Cof.Framework.Utils.Collections;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    /// <summary>
    /// Properties of a FDD.
    /// </summary>
    public class EaFddPropertiesControl : UserControl
    {
        /// <summary>
        /// The current FDD.
        /// </summary>
        private EaFddItem mFddItem;

        /// <summary>
        /// FDD Udf if only one exists.
        /// </summary>
        private EaUdfSetFilterByDropDownBox mFddUdf;

        /// <summary>
        /// The Checkboxes for the AffectedDPs.
        /// </summary>
        private readonly List<CnCheckBox> mAffectedCbs = new List<CnCheckBox>();

        /// <summary>
        /// Gets or sets the command processor.
        /// Set by structure pane when loading the control. 
        /// </summary>
        /// <value>
        /// An <see cref="CoCommandProcessor"/> instance.
        /// </value>
        public CoCommandProcessor ControlCommandProcessor
        {
            get { return mControlCommandProcessor; }
            set { mControlCommandProcessor = value; }
        }

        /// <summary>
        /// Command processor of control.
        /// </summary>
        private CoCommandProcessor mControlCommandProcessor;

        /// <summary>
        /// Flag used to prevent that the OnCheckedChanged event of the checkboxes is executed when
        /// toggling manually.
        /// </summary>
        private bool mIgnoreAffectedDpEvent;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CnLabel AffectedDpLabel;
        private CnPropertyView mDataSourceNameView;
        private CnPropertyView mDimensionView;
        private CnPanel mContentPanel;
        private CnRoundBorderControl mBorderPanel;

        /// <summary>
        /// Constructor.
        /// </summary>
        public EaFddPropertiesControl()
        {
            InitializeComponent();

            RefreshAccordingToTheme();

            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        }

        /// <summary>
        /// Adjusts the style according to the current app theme.
        /// </summary>
        private void RefreshAccordingToTheme()
        {
            Color panelBorderColor = CnThemeHelper.Taskpane.PanelBorderColor;
            mBorderPanel.BorderColor = panelBorderColor;
        }

        /// <summary>
        /// Sets the FDD item. 
        /// </summary>
        /// <param name="iItem"> The new FDD item.</param>
        public void SetFddItem(EaFddItem iItem)
        {
            // Old checkboxes are removed from the panel and unhooked before rebuilding, so a
            // re-bound item never leaves stale boxes or handlers that would fire commands for the
            // previous FDD.
            foreach (CnCheckBox lCb in mAffectedCbs)
            {
                mContentPanel.Controls.Remove(lCb);
                lCb.CheckedChanged -= EhAffectedCheckBoxCheckedChanged;
            }
            mAffectedCbs.Clear();

            mFddItem = iItem;
           
            // mFddUdf is only assigned when exactly one Udf exists; otherwise it is cleared, so
            // later branches never read a Udf from an earlier FDD.
            if(mFddItem.GetUdfFunctions().Length == 1)
            {
                mFddUdf = (EaUdfSetFilterByDropDownBox)(object)mFddItem.GetUdfFunctions()[0];
            }
            else
            {
                mFddUdf = null;
            }

            // first, determine the data source
            ICrDataProvider lDataProvider = null;

            // if available, take the Udf's source dp
            if (mFddItem.UdfFunction != null)
            {
                lDataProvider = mFddItem.UdfFunction.SourceDp;
            }

            // otherwise take the provider from the formula string associated with the FDD
            if (lDataProvider == null)
            {
                // Fallback when the Udf has no source provider: the data source key is parsed from
                // the FDD's formula string, and a null key leaves the provider null.
                string lDpKey = mFddItem.GetDataSourceFromFormulaString();
                if (lDpKey != null)
                { 
                    lDataProvider = mFddItem.ModelApplication.DataProviderManager.GetDataProvider(lDpKey); 
                }
            }

            if (lDataProvider != null)
            {
                mDataSourceNameView.ValueLabel.Text = mDataSourceNameView.Value = lDataProvider.GetDescriptionWithKey();
            }
            else
            {
                // Without a provider the localized "No Data Source" text is shown, and the
                // affected-sources list below is skipped.
                mDataSourceNameView.ValueLabel.Text = mDataSourceNameView.Value = CoLanguageOptions.GetLocalizedText("msg.noDataSource", "No Data Source");
            }

            // Determine the dimension 
            if (lDataProvider?.DataSourceInfo != null && lDataProvider.CrQueryView != null && mFddItem.UdfFunction?.SourceQvDimension != null)
            {
                mDimensionView.ValueLabel.Text = mDimensionView.Value = CoDisplayUtils.GetText(lDataProvider.CrQueryView.GetCharacteristic(mFddItem.UdfFunction.SourceQvDimension));
            }
            else if(mFddUdf != null)
            {
                mDimensionView.ValueLabel.Text = mDimensionView.Value = mFddUdf.SourceDimParam;
            }
            else
            {
                mDimensionView.ValueLabel.Text = mDimensionView.Value = mFddItem.GetDimensionFromFormulaString();
            }

            // Affected-source checkboxes are built only when a provider, a single Udf and its
            // source dimension are all known; otherwise the list stays empty and UiToModel has
            // nothing to write.
            if (lDataProvider != null && mFddUdf != null && mFddUdf.SourceQvDimension != null)
            {
                int lYSpacing = 3;
                CnCheckBox lLastCheckBox = null;
                // Checkboxes stack downward from just below the label, 3 pixels apart; e.g. label
                // at Y 92 with height 30 puts the first box at Y 125.
                int lYPos = AffectedDpLabel.Location.Y + AffectedDpLabel.Size.Height + lYSpacing;
                
                // first checkbox: the dataprovider of the filter 
                lLastCheckBox = AddDpCheckBox(lDataProvider, lYPos);
                // The filter's own provider is always affected, so its box is checked and locked,
                // and it gets no CheckedChanged handler.
                lLastCheckBox.Checked = true;
                lLastCheckBox.Enabled = false; // disabled, it checkbox this must always be checked
 
                // Get the Udf object
                IQvCharacteristic lDpDimension = mFddUdf.SourceQvDimension;


                // The checkboxes for the other dataproviders contain the same dimension. 
                if (lDpDimension != null)
                {
                    OrderedDictionary<string, ICrDataProvider> lTargetDps = mFddUdf.TargetDps;

                    // The dp + Udf of the active FDD is excluded.
                    // Note: unsorted list is used to keep the same order as when displaying the filters in the sheet
                    foreach (KeyValuePair<string, ICrDataProvider> lDpWithUdf in ModelApplicationExtensions.GetDataProvidersForDimension(mFddItem.ModelApplication, lDpDimension.getName()))
                    {
                        // The filter's own provider is skipped here because it already has the
                        // locked first checkbox.
                        if (!lDpWithUdf.Value.Equals(lDataProvider))
                        {
                            lLastCheckBox = AddDpCheckBox(lDpWithUdf.Value, lLastCheckBox.Location.Y + lLastCheckBox.Height + lYSpacing);
                            
                            // if the dataprovider of the checkbox is contained in the targetdps of the fdd filter, activate the checkbox
                            if (lTargetDps.ContainsKey(lDpWithUdf.Value.Key.StringValue))
                            {
                                lLastCheckBox.Checked = true;
                            }
                            // Editing is only allowed when the FDD's formula string can be
                            // changed.
                            lLastCheckBox.Enabled = mFddItem.CanChangeFormulaString();

                            lLastCheckBox.CheckedChanged += EhAffectedCheckBoxCheckedChanged;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the checkboxes not associated with the given ICrDataProvider.
        /// Cannot trigger an event.
        /// </summary>
        /// <param name="iDp">The ICrDataProvider</param>
        public void ToggleAffectedDpCheckBox(ICrDataProvider iDp)
        {
            foreach (CnCheckBox lCb in mAffectedCbs)
            {
                // Every box except the one for the given provider is flipped, with the flag set so
                // the handler does not issue a command for each flip.
                if (!lCb.Tag.Equals(iDp))
                {
                    mIgnoreAffectedDpEvent = true;
                    lCb.Checked = !lCb.Checked;
                    mIgnoreAffectedDpEvent = false;
                }
            }
        }

        /// <summary>
        /// Saves the checkbox values in the FDD and sets the items to formula mode.
        /// </summary>
        public void UiToModel()
        {
            bool lAllChecked = true;
            ICrDataProvider lFddDataProvider = mFddUdf?.SourceDp;

            // Nothing is written back unless the source provider still exposes the filter
            // dimension in its query view.
            if (lFddDataProvider != null && lFddDataProvider.CrQueryView.GetCharacteristic(mFddUdf.SourceQvDimension) != null)
            {
                string lValue = "";
                StringBuilder lKeys = new StringBuilder();

                foreach (CnCheckBox lCb in mAffectedCbs)
                {
                    // The filter's own provider is excluded from the key list and from the "all
                    // checked" test, since it is always affected.
                    if (!lCb.Tag.Equals(lFddDataProvider))
                    {
                        if (lCb.Checked)
                        {
                            lKeys.Append(((ICrDataProvider)lCb.Tag).Key.StringValue);
                            lKeys.Append(BiExcelBase.Configuration.FormulaConfiguration.Instance.SapGetDataValueListSeparator.Value);
                        }
                        else
                        {
                            lAllChecked = false;
                        }
                    }
                }
                // When every other provider is checked the formula gets "ALL" instead of a key
                // list, also when there are no other providers.
                if (lAllChecked)
                {
                    lValue = "ALL";
                }
                else
                {
                    lValue = lKeys.ToString();
                    if (!string.IsNullOrEmpty(lValue))
                    {
                        // Drops the trailing separator; e.g. keys "DS_1" and "DS_2" give
                        // "DS_1;DS_2" when the separator is ";".
                        lValue = lValue.Substring(0, lValue.Length - 1);
                    }
                }

                mFddItem.ChangeFormulaString(lValue); 
            }
        }

        private void EhAffectedCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // Skips programmatic toggles from ToggleAffectedDpCheckBox so only user clicks become
            // commands.
            if (!mIgnoreAffectedDpEvent)
            {
                EaSession.Instance.DoControlUserAction(this,
                () =>
                {
                    // Get dataprovider to checkbox which related to the given clone.
                    CnCheckBox lChkBox = (CnCheckBox)sender;
                    ICrDataProvider lDp = (ICrDataProvider)lChkBox.Tag;

                    EaCommandToggleFddControlDpCheckBox lCommand = (EaCommandToggleFddControlDpCheckBox)ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.commands.toggleFddControlDpCheckBox");

                    // The command is given the parent control and the provider key rather than the
                    // checkbox, so it can locate the matching checkbox itself when executed.
                    lCommand.ParentControlInstance = this.Parent;
                    lCommand.DpKey = lDp.Key.StringValue;
                    lCommand.NewValue = lChkBox.Checked;
                    ControlCommandProcessor.DoExecuteCommand(lCommand);
                }, CoUseWaitCursorEnum.Yes);
            }
        }

        /// <summary>
        ///  Adds a checkbox for a data provider to the panel.
        /// </summary>
        /// <param name="lDp">The data provider </param>
        /// <param name="iY"> The Y position of the checkbox </param>
        /// <returns></returns>
        private CnCheckBox AddDpCheckBox(ICrDataProvider lDp, int iY)
        {
            CnCheckBox lCheckBox = new CnCheckBox();
            // Boxes are indented by the label's parent padding to line up with the label text.
            lCheckBox.Location = new Point(AffectedDpLabel.Location.X + AffectedDpLabel.Parent.Padding.Left, iY);
            lCheckBox.Text = lDp.GetDescriptionWithKey();
            lCheckBox.Tag = lDp;
            lCheckBox.AutoSize = true;
            // Registered in mAffectedCbs so the next SetFddItem can remove and unhook it.
            mAffectedCbs.Add(lCheckBox);
            mContentPanel.Controls.Add(lCheckBox);
            // Brought to front so the dynamic boxes are not drawn under the designer controls.
            lCheckBox.BringToFront();
            return lCheckBox;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AffectedDpLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mDataSourceNameView = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyView();
            this.mDimensionView = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyView();
            this.mContentPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mBorderPanel = new dramevel.ip.bi.pioneer.controls.exceptions.CnRoundBorderControl();
            this.mContentPanel.SuspendLayout();
            this.mBorderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // AffectedDpLabel
            // 
            this.AffectedDpLabel.AutoSize = true;
            this.AffectedDpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AffectedDpLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.AffectedDpLabel.ImageListKey = "";
            this.AffectedDpLabel.Location = new System.Drawing.Point(4, 92);
            this.AffectedDpLabel.Name = "AffectedDpLabel";
            this.AffectedDpLabel.Size = new System.Drawing.Size(263, 30);
            this.AffectedDpLabel.TabIndex = 2;
            this.AffectedDpLabel.Text = "This Filter affects the following Data Sources";
            this.AffectedDpLabel.TextKey = "lbl.AffectedDp";
            // 
            // mDataSourceNameView
            // 
            this.mDataSourceNameView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mDataSourceNameView.HeaderTextKey = "lbl.DataSourceName";
            this.mDataSourceNameView.Location = new System.Drawing.Point(4, 1);
            this.mDataSourceNameView.Name = "mDataSourceNameView";
            this.mDataSourceNameView.Size = new System.Drawing.Size(191, 46);
            this.mDataSourceNameView.TabIndex = 0;
            // 
            // mDimensionView
            // 
            this.mDimensionView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mDimensionView.HeaderTextKey = "lbl.Dimension";
            this.mDimensionView.Location = new System.Drawing.Point(4, 45);
            this.mDimensionView.Name = "mDimensionView";
            this.mDimensionView.Size = new System.Drawing.Size(191, 46);
            this.mDimensionView.TabIndex = 1;
            // 
            // mContentPanel
            //
            this.mContentPanel.Location = new System.Drawing.Point(2, 2);
            this.mContentPanel.Dock = DockStyle.Fill;
            this.mContentPanel.AutoScroll = true;
            this.mContentPanel.Controls.Add(this.mDimensionView);
            this.mContentPanel.Controls.Add(this.mDataSourceNameView);
            this.mContentPanel.Controls.Add(this.AffectedDpLabel);
            this.mContentPanel.Name = "mContentPanel";
            this.mContentPanel.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.mContentPanel.Size = new System.Drawing.Size(194, 400);
            this.mContentPanel.TabIndex = 4;
            // 
            // mBorderPanel
            // 
            this.mBorderPanel.BorderColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.mBorderPanel.Controls.Add(this.mContentPanel);
            this.mBorderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mBorderPanel.Location = new System.Drawing.Point(0, 0);
            this.mBorderPanel.Name = "mBorderPanel";
            this.mBorderPanel.RoundBorder = false;
            this.mBorderPanel.Size = new System.Drawing.Size(198, 400);
            this.mBorderPanel.TabIndex = 3;
            this.mBorderPanel.Padding = new System.Windows.Forms.Padding(2);
            // 
            // EaFddPropertiesControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mBorderPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EaFddPropertiesControl";
            this.Size = new System.Drawing.Size(198, 400);
            this.mContentPanel.ResumeLayout(false);
            this.mContentPanel.PerformLayout();
            this.mBorderPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
