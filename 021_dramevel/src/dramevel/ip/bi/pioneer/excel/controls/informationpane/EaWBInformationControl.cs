/*
 * Shows details about a workbook in a WinForms pane with three sections, separated by two
 * splitters: general fields, one item per workbook variable, and additional fields. Setting
 * Workbook subscribes to change events on the workbook and its variable container, and these
 * events only set a redisplay flag. Redisplay then clears every field through Init, fills the
 * fields from CrApplInfoField for the session's active workbook, rebuilds the variable items from
 * the Workbook property, and clears the flag. Each item gets key handlers, so Tab and Shift+Tab
 * move focus between sections and hand focus out through OnTabPressed at either end.
 */
using DrameVel.Cof.Interfaces.Office;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.exceptions;
using dramevel.ip.bi.pioneer.controls.informationpane;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CnThemeHelper = dramevel.ip.bi.pioneer.controls.utils.CnThemeHelper;

namespace dramevel.ip.bi.pioneer.excel.controls.informationpane
{
    public partial class EaWBInformationControl : CnAppInformationControl
    {
        protected CnPanel mPanelVariablesHeader;
        protected CnLabel mLabelVariableText;
        protected CnLabel mLabelVariableIcon;
        protected CnPanel mPanelAdditionalInfoHeader;
        protected CnLabel mLabelAdditionalInfoText;
        protected CnLabel mLabelAdditionalInfoIcon;
        /// <summary>
        /// Change this only through the Workbook property, which keeps the event subscriptions
        /// paired with the instance held here.
        /// </summary>
        EaModelWbApplication mWorkbook;
        /// <summary>
        /// Designer-created components; Dispose releases them before the base class disposes.
        /// </summary>
        private IContainer components;
        private CnRoundBorderControl mPanelInfoBorder;
        private CnPanel mPanelInfo;
        private CnInformationControlItem mInfoItemWBCreatedBy;
        private CnInformationControlItem mInfoItemWBName;
        private CnRoundBorderControl mPanelVariablesBorder;
        private CnRoundBorderControl mPanelAdditionalInfoBorder;
        private CnPanel mPanelAdditionalInfo;
        private CnInformationControlItem mInfoItemChangedAt;
        private CnInformationControlItem mInfoItemChangedBy;
        private CnInformationControlItem mInfoItemCreatedAt;
        private CnInformationControlItem mInfoItemLastRefreshedAt;
        private CnInformationControlItem mInfoItemLogonUser;
        private SplitContainer mSplitterTopBottom;
        private SplitContainer mSplitterVariablesInfo;
        /// <summary>
        /// Holds one CnInformationControlItem per variable; Init disposes and removes its children
        /// on every redisplay.
        /// </summary>
        private FlowLayoutPanel mPanelVariables;

		public EaWBInformationControl()
        {
            // Must run first, because every control field used below is null until
            // InitializeComponent creates it.
            InitializeComponent();
            //Header texts are shown in capitals for this Office version
            if (CrCofGlobals.CofApplication != null && CrCofGlobals.CofApplication.OfficeVersion == OfficeVersionEnum.Office2007)
            {
                // The null check on CofApplication means the headers keep their designer casing
                // when no Office application is registered.
                mLabelAdditionalInfoText.Text = mLabelAdditionalInfoText.Text.ToUpperInvariant();
                mLabelVariableText.Text = mLabelVariableText.Text.ToUpperInvariant();
            }

            //Make splitters able to collapse panels.
            mSplitterTopBottom.DoubleClick += new System.EventHandler(mSplitterTopBottom_DoubleClick);
            // Each splitter gets a handler that sizes its panel to its content, so a double click
            // restores a layout the user has dragged out of shape.
            mSplitterVariablesInfo.DoubleClick += new System.EventHandler(mSplitterVariablesInfo_DoubleClick);

            //give key events to panels
            foreach (CnInformationControlItem pPanel in mPanelInfo.Controls)
            {
                // The loop casts every child to CnInformationControlItem, so any other control
                // type placed in this panel would make the constructor throw InvalidCastException.
                Control pCurrentControlInPanel = pPanel;
                pCurrentControlInPanel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Panel_PreviewKeyDown);
                pCurrentControlInPanel.KeyDown += new KeyEventHandler(this.Panel_KeyDown);
            }

            // Only the items present after InitializeComponent get handlers here; variable items
            // are created later and are wired in DisplayVariableInformation.
            foreach (CnInformationControlItem pPanel in mPanelAdditionalInfo.Controls)
            {
                Control pCurrentControlInPanel = pPanel;
                pCurrentControlInPanel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Panel_PreviewKeyDown);
                pCurrentControlInPanel.KeyDown += new KeyEventHandler(this.Panel_KeyDown);
            }
        }

        /// <summary>
        /// Workbook
        /// </summary>
        public EaModelWbApplication Workbook
        {
            get
            {
                return mWorkbook;
            }
            set
            {
                // The comparison is by reference, so assigning the instance already held does
                // nothing and no handler is subscribed twice.
                if (this.mWorkbook != value)
                {
                    if (this.mWorkbook != null)
                    {
                        // The handlers are removed from the old workbook and its container first,
                        // so events from a replaced workbook no longer set the redisplay flag.
                        this.mWorkbook.ModelChangedEvent -= ModelApplication_ModelChangedEvent;
                        if (mWorkbook.VariableContainer != null)
                        {
                            mWorkbook.VariableContainer.ModelChangedEvent -= ModelApplication_ModelChangedEvent;
                        }
                    }
                    this.mWorkbook = value;
                    if (mWorkbook != null)
                    {
                        this.mWorkbook.ModelChangedEvent += ModelApplication_ModelChangedEvent;
                        if (mWorkbook.VariableContainer != null)
                        {
                            mWorkbook.VariableContainer.ModelChangedEvent += ModelApplication_ModelChangedEvent;
                        }
                    }
                    // No redraw happens here; the new workbook is shown on the next Redisplay.
                    this.mRedisplayNecessary = true;
                }
            }
        }

        /// <summary>
        /// Return the name of the InformationComponent. This name is used to write its header in GUI.
        /// </summary>
        /// <value>Returns "Workbook".</value>
        public override string InfoControlName
        {
            get
            {
                return "Workbook";
            }
        }

        /// <summary>
        /// Initialize function. Info field labels are localized and values are cleared
        /// </summary>
        public override void Init()
        {
            // Each item gets a localized header, an empty value and its field type name as Tag, so
            // fields without a value in Redisplay stay blank instead of showing stale data.
            mInfoItemWBName.Header = CrInfoField.GetLabel(CreInfoFieldType.WorkbookName);
            mInfoItemWBName.Value = "";
            mInfoItemWBName.Tag = CreInfoFieldType.WorkbookName.ToString();

            mInfoItemWBCreatedBy.Header = CrInfoField.GetLabel(CreInfoFieldType.CreatedBy);
            mInfoItemWBCreatedBy.Value = "";
            mInfoItemWBCreatedBy.Tag = CreInfoFieldType.CreatedBy.ToString();

            mInfoItemLogonUser.Header = CrInfoField.GetLabel(CreInfoFieldType.LogonUser);
            mInfoItemLogonUser.Value = "";
            mInfoItemLogonUser.Tag = CreInfoFieldType.LogonUser.ToString();

            mInfoItemLastRefreshedAt.Header = CrInfoField.GetLabel(CreInfoFieldType.LastRefreshedAt);
            mInfoItemLastRefreshedAt.Value = "";
            mInfoItemLastRefreshedAt.Tag = CreInfoFieldType.LastRefreshedAt.ToString();

            mInfoItemCreatedAt.Header = CrInfoField.GetLabel(CreInfoFieldType.CreatedAt);
            mInfoItemCreatedAt.Value = "";
            mInfoItemCreatedAt.Tag = CreInfoFieldType.CreatedAt.ToString();

            mInfoItemChangedBy.Header = CrInfoField.GetLabel(CreInfoFieldType.LastChangedBy);
            mInfoItemChangedBy.Value = "";
            mInfoItemChangedBy.Tag = CreInfoFieldType.LastChangedBy.ToString();

            mInfoItemChangedAt.Header = CrInfoField.GetLabel(CreInfoFieldType.LastChangedAt);
            mInfoItemChangedAt.Value = "";
            mInfoItemChangedAt.Tag = CreInfoFieldType.LastChangedAt.ToString();


            // Disposing a child also removes it from the Controls collection, so the loop walks
            // backwards to keep the remaining indices valid; a forward loop would skip every
            // second item.
            for (int i = this.mPanelVariables.Controls.Count - 1; i >= 0; i--)
            {
                this.mPanelVariables.Controls[i].Dispose();
            }
            this.mPanelVariables.Controls.Clear();
            // Border colors are reapplied on each Init, so a theme change shows up on the next
            // redisplay.
            RefreshAccordingToTheme();
        }


        /// <summary>
        /// Refreshes the colors of the subpanels
        /// </summary>
        protected virtual void RefreshAccordingToTheme()
        {
            // One theme color is read once and applied to all three section borders.
            Color lPanelBorderColor = CnThemeHelper.Taskpane.PanelBorderColor;
            mPanelAdditionalInfoBorder.BorderColor = lPanelBorderColor;
            mPanelVariablesBorder.BorderColor = lPanelBorderColor;
            mPanelInfoBorder.BorderColor = lPanelBorderColor;
        }

        /// <summary>
        /// Event handler for model owner document change event
        /// </summary>
        /// <param name="iEventArgs">event arguments</param>
        protected override void ModelApplication_ModelChangedEvent(CoEventArgs iEventArgs)
        {
            // Only marks the pane as stale, so several changes before the next Redisplay lead to a
            // single rebuild.
            this.mRedisplayNecessary = true;
        }

        private void Panel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Tab:
                    // Marking Tab as an input key stops the form's default focus navigation, so
                    // Panel_KeyDown receives the key instead.
                    e.IsInputKey = true;
                    break;
                default:
                    break;
            }
        }

        private void Panel_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Tab:
                    // Senders that are not CnInformationControlItem are ignored.
                    CnInformationControlItem pCurrentField = sender as CnInformationControlItem;
                    if (pCurrentField != null)
                    {
                        // Move forward on Panel
                        if (pCurrentField.Parent == mPanelInfo)
                        {
                            // Shift+Tab in the first section leaves the pane backwards through
                            // OnTabPressed(true).
                            if (e.Shift == true)
                            {
                                this.OnTabPressed(true);
                            }
                            else if (mPanelVariables.Visible == true && mPanelVariables.Controls.Count > 0)
                            {
                                // Tab from the general section goes to the first variable when
                                // variables are shown.
                                mPanelVariables.Controls[0].Select();
                                mPanelVariables.Controls[0].Focus();
                            }
                            else
                            {
                                // When the variables panel is hidden or empty, Tab skips to the
                                // last control in the Controls collection of the additional
                                // section.
                                mPanelAdditionalInfo.Controls[mPanelAdditionalInfo.Controls.Count - 1].Select();
                                mPanelAdditionalInfo.Controls[mPanelAdditionalInfo.Controls.Count - 1].Focus();
                            }
                        }
                        else if (pCurrentField.Parent == mPanelVariables)
                        {
                            // Move forward/backward on variables
                            if (e.Shift == true)
                            {
                                // Shift+Tab from a variable goes back to the last control of the
                                // general section.
                                mPanelInfo.Controls[mPanelInfo.Controls.Count - 1].Select();
                                mPanelInfo.Controls[mPanelInfo.Controls.Count - 1].Focus();
                            }
                            else
                            {
                                mPanelAdditionalInfo.Controls[mPanelAdditionalInfo.Controls.Count - 1].Select(); 
                                mPanelAdditionalInfo.Controls[mPanelAdditionalInfo.Controls.Count - 1].Focus();
                            }
                        }
                        // Move backward on AdditionalInfo
                        if (pCurrentField.Parent == mPanelAdditionalInfo)
                        {
                            // The separate if does not overlap with the branches above, because
                            // the sender's Parent does not change when focus moves, so only one
                            // section branch runs per key press.
                            if (e.Shift == true)
                            {
                                if (mPanelVariables.Visible == true && mPanelVariables.Controls.Count > 0)
                                {
                                    mPanelVariables.Controls[0].Select();
                                    mPanelVariables.Controls[0].Focus();
                                }
                                else
                                {
                                    mPanelInfo.Controls[mPanelInfo.Controls.Count - 1].Select();
                                    mPanelInfo.Controls[mPanelInfo.Controls.Count - 1].Focus();
                                }
                            }
                            else
                            {
                                // Tab in the additional section leaves the pane forwards through
                                // OnTabPressed(false).
                                this.OnTabPressed(false);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Redisplay function. Displays all the needed informations. Called each time control is rendered.
        /// </summary>
        public override void Redisplay()
        {
            // Field values come from the session's active workbook and not from the Workbook
            // property; the variable list below uses the property.
            EaModelWbApplication pWorkbook = EaSession.Instance.ActiveWbApplication;
            // Everything is cleared first, so a missing workbook or a null field value leaves
            // blanks.
            this.Init();
            // Both a workbook and its Document are required; if either is missing, the pane stays
            // cleared but the flag is still reset.
            if (null != pWorkbook && null != pWorkbook.Document)
            {
                CrApplInfoField pInfoField = new CrApplInfoField(CreInfoFieldType.WorkbookName, pWorkbook);
                if (pInfoField.Value != null)
                {
                    mInfoItemWBName.Value = pInfoField.Value.ToString();
                }
                pInfoField = new CrApplInfoField(CreInfoFieldType.CreatedBy, pWorkbook);
                if (pInfoField.Value != null)
                {
                    mInfoItemWBCreatedBy.Value = pInfoField.Value.ToString();
                }
                //Don't want to show this information in demo mode
                if (pWorkbook.WorkingMode != WorkingModes.Demo)
                {
                    // Visibility is set again on each pass, because an earlier demo-mode workbook
                    // may have hidden the item.
                    mInfoItemCreatedAt.Visible = true;
                    pInfoField = new CrApplInfoField(CreInfoFieldType.CreatedAt, pWorkbook);
                    // The type test also rejects null; a value of another type leaves the field
                    // empty.
                    if (pInfoField.Value is DateTime)
                    {
                        try
                        {
                            // The text is the current culture's long date and long time joined by
                            // a space; if formatting throws, the error is logged and the field
                            // stays empty.
                            string lDate = ((DateTime)pInfoField.Value).ToLongDateString();
                            string lTime = ((DateTime)pInfoField.Value).ToLongTimeString();
                            mInfoItemCreatedAt.Value = string.Format("{0} {1}", lDate, lTime);
                        }
                        catch (Exception ex)
                        {
                            CoLogger.Write(ex, CoLogger.Severity.Error, null);
                        }
                    }
                }
                else
                {
                    mInfoItemCreatedAt.Visible = false;
                }

                // Same DateTime handling as the creation time, but this field is shown in every
                // working mode.
                pInfoField = new CrApplInfoField(CreInfoFieldType.LastRefreshedAt, pWorkbook);
                if (pInfoField.Value is DateTime)
                {
                    try
                    {
                        string lDate = ((DateTime)pInfoField.Value).ToLongDateString();
                        string lTime = ((DateTime)pInfoField.Value).ToLongTimeString();
                        mInfoItemLastRefreshedAt.Value = string.Format("{0} {1}", lDate, lTime);
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    }
                }
                pInfoField = new CrApplInfoField(CreInfoFieldType.LastChangedBy, pWorkbook);
                if (pInfoField.Value != null)
                {
                    mInfoItemChangedBy.Value = pInfoField.Value.ToString();
                }
                pInfoField = new CrApplInfoField(CreInfoFieldType.LastChangedAt, pWorkbook);
                if (pInfoField.Value is DateTime)
                {
                    try
                    {
                        string lDate = ((DateTime)pInfoField.Value).ToLongDateString();
                        string lTime = ((DateTime)pInfoField.Value).ToLongTimeString();
                        mInfoItemChangedAt.Value = string.Format("{0} {1}", lDate, lTime);
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    }
                }
                pInfoField = new CrApplInfoField(CreInfoFieldType.LogonUser, pWorkbook);
                if (pInfoField.Value != null)
                {
                    mInfoItemLogonUser.Value = pInfoField.Value.ToString();
                }
                // Variable items are rebuilt after the fixed fields.
                DisplayVariableInformation();

                // Tooltips are attached after the values are set.
                this.SetToolTips();

            }
            // The flag is cleared even when no workbook was displayed.
            mRedisplayNecessary = false;
        }

        private void SetToolTips()
        {
            // Only the seven fixed items get the shared tooltip; variable items get none.
            mInfoItemWBName.SetToolTip(this.mToolTip);
            mInfoItemWBCreatedBy.SetToolTip(this.mToolTip);
            mInfoItemLogonUser.SetToolTip(this.mToolTip);
            mInfoItemLastRefreshedAt.SetToolTip(this.mToolTip);
            mInfoItemCreatedAt.SetToolTip(this.mToolTip);
            mInfoItemChangedBy.SetToolTip(this.mToolTip);
            mInfoItemChangedAt.SetToolTip(this.mToolTip);
        }

        /// <summary>
        /// One item a variable of the workbook: its name and the values entered for it.
        /// </summary>
        private void DisplayVariableInformation()
        {
            // Clear removes items without disposing them; in Redisplay, Init has already disposed
            // the previous items before this runs.
            mPanelVariables.Controls.Clear();
            // When no workbook or no container is set, the variables panel stays empty.
            if (mWorkbook?.VariableContainer == null)
            {
                return;
            }

            foreach (CrVariable variable in mWorkbook.VariableContainer.GetVariables(true))
            {
                CnInformationControlItem controlItem = new CnInformationControlItem();
                controlItem.ForeColor = System.Drawing.SystemColors.WindowText;
                controlItem.Header = variable.GetDisplayName(dramevel.ip.bi.pioneer.common.utils.display.CoeKeyTextDisplay.Text);
                controlItem.Value = variable.GetInputString();
                // Items stay out of the normal tab order; Tab moves between sections through the
                // key handlers wired below.
                controlItem.TabStop = false;
                // New items need their own handlers because the constructor only wired the items
                // that existed then.
                controlItem.PreviewKeyDown += Panel_PreviewKeyDown;
                controlItem.KeyDown += Panel_KeyDown;
                mPanelVariables.Controls.Add(controlItem);
            }
        }

        private void EaWBInformationControl_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sizes the upper panel to its content, by double click on the splitter.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void mSplitterTopBottom_DoubleClick(object sender, EventArgs e)
        {
            // Fits the top panel to the general section: preferred content height plus border
            // height, for example 120 + 4 gives a splitter distance of 124.
            mSplitterTopBottom.SplitterDistance = mPanelInfo.PreferredSize.Height + mPanelInfoBorder.PreferredSize.Height;
        }

        /// <summary>
        /// Sizes the lower panel to its content, by double click on the splitter.
        /// </summary>
        /// <param name="pSender">The sender.</param>
        /// <param name="pE">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void mSplitterVariablesInfo_DoubleClick(object pSender, EventArgs pE)
        {
            // The height needed by the additional section is header height plus border preferred
            // height plus content preferred height.
            int lPanelHeight = mPanelAdditionalInfoHeader.Size.Height + mPanelAdditionalInfoBorder.PreferredSize.Height + mPanelAdditionalInfo.PreferredSize.Height;
            // For a 300-pixel splitter and a 110-pixel section, the distance becomes 190; when the
            // section needs the whole height or more, the distance is 0 and the lower panel gets
            // all the space.
            if (mSplitterVariablesInfo.Height - lPanelHeight > 0)
            {
                mSplitterVariablesInfo.SplitterDistance = mSplitterVariablesInfo.Height - lPanelHeight;
            }
            else
            {
                mSplitterVariablesInfo.SplitterDistance = 0;
            }
        }

        /// <summary>
        /// Generates an ICoModel for this object
        /// </summary>
        /// <returns>ICoModel for this object</returns>
        protected override ICoModel CreateModelAdapter()
        {
            // Returns the held workbook itself as the model, which is null when no workbook has
            // been assigned.
            return mWorkbook;
        }

        protected override void InfoField_MouseDown(object sender, MouseEventArgs e)
        {
            // Passes the event straight to the base class handler.
            base.InfoField_MouseDown(sender, e);
        }

        protected override void InfoField_MouseMove(object sender, MouseEventArgs e)
        {
            // Passes the event straight to the base class handler.
            base.InfoField_MouseMove(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
