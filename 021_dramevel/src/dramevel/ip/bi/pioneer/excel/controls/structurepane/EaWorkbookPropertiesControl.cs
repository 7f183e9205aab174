/*
 * Hosts a two-tab workbook properties panel, General and Planning, each holding a child properties
 * control. The command processor, structure pane and workbook handed to it are passed on to both
 * children. When the processor finishes a command, the handler remembers which tab the user chose,
 * and it switches to Planning after a planning model is assigned successfully. SetWorkbook
 * restores the remembered tab whenever the workbook changes. On Office versions up to 2013, the
 * panel's colors follow the Office theme.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.main;
using Syncfusion.Windows.Forms.Tools;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    /// <summary>
    /// Summary description for EaWorkbookPropertiesControl.
    /// </summary>
    public partial class EaWorkbookPropertiesControl : System.Windows.Forms.UserControl, ICnThemedControl
    {
        private EaModelWbApplication mWbApp;

        private CoCommandProcessor mControlCommandProcessor;

        private EaStructurePane mStructurePane;
        /// <summary>
        /// Index of the tab to show. It starts at 0 and is updated only by finished commands, so it
        /// survives a workbook switch.
        /// </summary>
        private int mCurrentConfigTab;
        private System.ComponentModel.IContainer components;

        private CnWorksheetTabControlAdv cnTabProperties;
        private TabPageAdv tabGeneral;
        private TabPageAdv tabPlanning;
        private EaWorkbookGeneralPropertiesControl eaWorkbookGeneralPropertiesControl1;
        private EaWorkbookPlanningPropertiesControl eaWorkbookPlanningPropertiesControl1;

        #region constructor

        public EaWorkbookPropertiesControl()
        {
            InitializeComponent();
            // The tab captions and accessible names use localized text, with the English words as
            // fallback.
            tabGeneral.Text = tabGeneral.AccessibleName = CoLanguageOptions.GetLocalizedText("lbl.General", "General");
            tabPlanning.Text = tabPlanning.AccessibleName = CoLanguageOptions.GetLocalizedText("lbl.Planning", "Planning");

            cnTabProperties.TabStyle = typeof(CnOffice2007TabRendererTransparentBackground);
            // From Office 2013 on, the 2D renderer replaces the transparent Office 2007 one.
            if (CrCofGlobals.CofApplication.OfficeVersion >= DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013)
            {
                cnTabProperties.TabStyle = typeof(Syncfusion.Windows.Forms.Tools.TabRenderer2D);
            }

            RegisterThemeChanged();
            RefreshAccordingToTheme();
            // At this point mCurrentConfigTab is still 0, so the General tab is selected when
            // another tab is showing.
            SetWorkbook(EaSession.Instance.ActiveWbApplication);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        #region public members

        public CoCommandProcessor ControlCommandProcessor
        {
            get { return mControlCommandProcessor; }
            set
            {
                // The handler is detached from the previous processor before the swap, so it stops
                // reacting to that processor's commands. Assigning null leaves the control
                // detached from any processor.
                RemoveEventHandlers();
                mControlCommandProcessor = value;
                eaWorkbookGeneralPropertiesControl1.ControlCommandProcessor = value;
                eaWorkbookPlanningPropertiesControl1.ControlCommandProcessor = value;
                if (mControlCommandProcessor != null)
                {
                    mControlCommandProcessor.ProcessingFinished += ControlCommandProcessor_ProcessingFinished;
                }
            }
        }

        public EaStructurePane StructurePane
        {
            get
            {
                return mStructurePane;
            }
            set
            {
                mStructurePane = value;

                // Both child controls get the same pane as this control.
                this.eaWorkbookGeneralPropertiesControl1.StructurePane = mStructurePane;
                this.eaWorkbookPlanningPropertiesControl1.StructurePane = mStructurePane;
            }
        }

        public void SetWorkbook(EaModelWbApplication iWbApp)
        {
            mWbApp = iWbApp;

            eaWorkbookGeneralPropertiesControl1.SetWorkbook(iWbApp);
            eaWorkbookPlanningPropertiesControl1.SetWorkbook(iWbApp);

            // The remembered tab is restored after a workbook change, and nothing is selected
            // again when it already shows.
            if (cnTabProperties.SelectedIndex != mCurrentConfigTab)
            {
                SetCurrentConfigTab(mCurrentConfigTab);
            }
        }

        #endregion


        #region public implementation of IThemedControl

        private void RegisterThemeChanged()
        {
            // theme-related actions since Office 2013 are deprecated
        }


        public void RefreshAccordingToTheme()
        {
            // The check is strictly greater, so Office 2013 itself still gets theme colors, while
            // later versions keep the designer colors.
            if (CrCofGlobals.CofApplication.OfficeVersion > DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013) { return; }

            if (CnSession.Instance == null)
            {
                return;
            }

            // The switch starts from the current colors, so a theme that sets only backColor
            // leaves the two tab-control colors as they are.
            System.Drawing.Color backColor = this.BackColor;
            System.Drawing.Color tabPanelBackColor = this.cnTabProperties.TabPanelBackColor;
            System.Drawing.Color inactiveTabColor = this.cnTabProperties.InactiveTabColor;


            switch (CrCofGlobals.CofApplication.OfficeTheme)
            {
                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_blue:
                    backColor = System.Drawing.Color.FromArgb(213, 228, 242);
                    break;

                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_silver:
                    backColor = System.Drawing.Color.FromArgb(222, 224, 224);
                    break;

                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_black:
                    backColor = System.Drawing.Color.FromArgb(222, 224, 224);
                    break;

                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2016_colorful:
                    backColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    tabPanelBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    inactiveTabColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    break;

                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2016_darkGray:
                    backColor = System.Drawing.Color.FromArgb(247, 243, 247);
                    tabPanelBackColor = System.Drawing.Color.FromArgb(247, 243, 247);
                    inactiveTabColor = System.Drawing.Color.FromArgb(247, 243, 247);
                    break;

                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2016_black:
                    backColor = System.Drawing.Color.FromArgb(222, 223, 222);
                    tabPanelBackColor = System.Drawing.Color.FromArgb(222, 223, 222);
                    inactiveTabColor = System.Drawing.Color.FromArgb(222, 223, 222);
                    break;

                // Office2016_white and any unlisted theme reapply the current colors unchanged.
                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2016_white:
                    break;

                default:
                    break;
            }

            // One background color is spread over this control, both tab pages, both child
            // controls and the tab control.
            this.BackColor = backColor;
            this.tabGeneral.BackColor = backColor;
            this.tabPlanning.BackColor = backColor;
            eaWorkbookGeneralPropertiesControl1.BackColor = backColor;
            eaWorkbookPlanningPropertiesControl1.BackColor = backColor;
            cnTabProperties.BackColor = backColor;
            cnTabProperties.TabPanelBackColor = tabPanelBackColor;
            cnTabProperties.InactiveTabColor = inactiveTabColor;

        }

        #endregion

        #region public implementation of ICoCommandProcessorListener

        /// <summary>
        /// Deserialized commands are ignored. Only finished commands, handled in
        /// ControlCommandProcessor_ProcessingFinished, change this control.
        /// </summary>
        public void CommandDeserializedHandler(CoCommandProcessor iCommandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            return;
        }

        private void ControlCommandProcessor_ProcessingFinished(object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {
            var cmdTabSelected = iEventArgs.Command as CnTabChangeByCommandImpl.CommandTabSelected;
            if (cmdTabSelected != null)
            {
                // Only tab changes sent by this control's own tab control are remembered, but any
                // tab-change command ends handling here, so it is never checked as a planning
                // assignment.
                if (cmdTabSelected.SenderName.Equals(cnTabProperties.Name))
                {
                    // The remembered index is what SetWorkbook restores after the next workbook
                    // switch.
                    mCurrentConfigTab = cmdTabSelected.SelectedTab;
                }
                return;
            }

            // Only a successful planning model assignment moves the selection, and failed ones
            // leave the current tab alone.
            var cmdSetPM = iEventArgs.Command as EaCommandAssignPlanningModel;
            if (cmdSetPM != null &&
                cmdSetPM.ExecutionResult)
            {
                // The index is looked up rather than fixed. With the designer order, General is 0
                // and Planning is 1, so an assignment made while General shows sets
                // mCurrentConfigTab to 1 and selects Planning.
                int planningTabIndex = cnTabProperties.TabPages.IndexOf(tabPlanning);
                if (cnTabProperties.SelectedIndex != planningTabIndex)
                {
                    mCurrentConfigTab = planningTabIndex;
                    SetCurrentConfigTab(mCurrentConfigTab);
                }
            }
        }

        /// <summary>
        /// Selects the tab with the given index, when the tab control has it.
        /// </summary>
        private void SetCurrentConfigTab(int iTabIndex)
        {
            // Out-of-range indexes are ignored, including the -1 that IndexOf returns for a
            // missing page, and the current selection stays.
            if (iTabIndex >= 0 && iTabIndex < cnTabProperties.TabPages.Count)
            {
                cnTabProperties.SelectedIndex = iTabIndex;
            }
        }

        /// <summary>
        /// The handler is detached from the current processor, if there is one, so it no longer
        /// receives finished commands.
        /// </summary>
        private void RemoveEventHandlers()
        {
            if (mControlCommandProcessor != null)
            {
                mControlCommandProcessor.ProcessingFinished -= ControlCommandProcessor_ProcessingFinished;
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The handler is detached whatever the disposing flag is, before the designer
            // container and base control are released.
            RemoveEventHandlers();

            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cnTabProperties = new dramevel.ip.bi.pioneer.controls.UIFramework.CnWorksheetTabControlAdv();
            this.tabGeneral = new TabPageAdv();
            this.tabPlanning = new TabPageAdv();
            this.eaWorkbookGeneralPropertiesControl1 = new EaWorkbookGeneralPropertiesControl();
            this.eaWorkbookPlanningPropertiesControl1 = new EaWorkbookPlanningPropertiesControl();
            ((System.ComponentModel.ISupportInitialize)(this.cnTabProperties)).BeginInit();
            this.cnTabProperties.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabPlanning.SuspendLayout();
            this.SuspendLayout();
            // 
            // cnTabProperties
            // 
            this.cnTabProperties.BackColor = System.Drawing.SystemColors.Window;
            this.cnTabProperties.ControlCommandProcessor = null;
            this.cnTabProperties.Controls.Add(this.tabGeneral);
            this.cnTabProperties.Controls.Add(this.tabPlanning);
            this.cnTabProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cnTabProperties.ItemSize = new System.Drawing.Size(95, 21);
            this.cnTabProperties.Location = new System.Drawing.Point(0, 0);
            this.cnTabProperties.Name = "cnTabProperties";
            this.cnTabProperties.Office2007ColorScheme = (Syncfusion.Windows.Forms.Office2007Theme) (-1);
            this.cnTabProperties.Size = new System.Drawing.Size(198, 400);
            this.cnTabProperties.TabIndex = 23;
            this.cnTabProperties.TabPanelBackColor = System.Drawing.Color.Transparent;
            this.cnTabProperties.TabStyle = typeof(CnOffice2007TabRenderer);
            this.cnTabProperties.ThemesEnabled = true;
            this.cnTabProperties.VSLikeScrollButton = true;
            this.cnTabProperties.WorksheetStyleActive = false;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.eaWorkbookGeneralPropertiesControl1);
            this.tabGeneral.Image = null;
            this.tabGeneral.ImageSize = new System.Drawing.Size(16, 16);
            this.tabGeneral.Location = new System.Drawing.Point(3, 29);
            this.tabGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.ShowCloseButton = true;
            this.tabGeneral.Size = new System.Drawing.Size(191, 367);
            this.tabGeneral.TabIndex = 1;
            this.tabGeneral.Text = "General";
            this.tabGeneral.ThemesEnabled = true;
            // 
            // tabPlanning
            // 
            this.tabPlanning.BackColor = System.Drawing.Color.Transparent;
            this.tabPlanning.Controls.Add(this.eaWorkbookPlanningPropertiesControl1);
            this.tabPlanning.Image = null;
            this.tabPlanning.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPlanning.Location = new System.Drawing.Point(3, 29);
            this.tabPlanning.Margin = new System.Windows.Forms.Padding(0);
            this.tabPlanning.Name = "tabPlanning";
            this.tabPlanning.ShowCloseButton = true;
            this.tabPlanning.Size = new System.Drawing.Size(191, 367);
            this.tabPlanning.TabIndex = 2;
            this.tabPlanning.Text = "Planning";
            this.tabPlanning.ThemesEnabled = true;
            // 
            // eaWorkbookGeneralPropertiesControl1
            // 
            this.eaWorkbookGeneralPropertiesControl1.AutoScroll = true;
            this.eaWorkbookGeneralPropertiesControl1.BackColor = System.Drawing.Color.Transparent;
            this.eaWorkbookGeneralPropertiesControl1.ControlCommandProcessor = null;
            this.eaWorkbookGeneralPropertiesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eaWorkbookGeneralPropertiesControl1.Location = new System.Drawing.Point(0, 0);
            this.eaWorkbookGeneralPropertiesControl1.Margin = new System.Windows.Forms.Padding(0);
            this.eaWorkbookGeneralPropertiesControl1.Name = "eaWorkbookGeneralPropertiesControl1";
            this.eaWorkbookGeneralPropertiesControl1.Size = new System.Drawing.Size(191, 367);
            this.eaWorkbookGeneralPropertiesControl1.StructurePane = null;
            this.eaWorkbookGeneralPropertiesControl1.TabIndex = 0;
            // 
            // eaWorkbookPlanningPropertiesControl1
            // 
            this.eaWorkbookPlanningPropertiesControl1.AutoScroll = true;
            this.eaWorkbookPlanningPropertiesControl1.BackColor = System.Drawing.Color.Transparent;
            this.eaWorkbookPlanningPropertiesControl1.ControlCommandProcessor = null;
            this.eaWorkbookPlanningPropertiesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eaWorkbookPlanningPropertiesControl1.Location = new System.Drawing.Point(0, 0);
            this.eaWorkbookPlanningPropertiesControl1.Margin = new System.Windows.Forms.Padding(0);
            this.eaWorkbookPlanningPropertiesControl1.Name = "eaWorkbookPlanningPropertiesControl1";
            this.eaWorkbookPlanningPropertiesControl1.Size = new System.Drawing.Size(191, 367);
            this.eaWorkbookPlanningPropertiesControl1.StructurePane = null;
            this.eaWorkbookPlanningPropertiesControl1.TabIndex = 0;
            // 
            // EaWorkbookPropertiesControl
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cnTabProperties);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EaWorkbookPropertiesControl";
            this.Size = new System.Drawing.Size(198, 400);
            ((System.ComponentModel.ISupportInitialize)(this.cnTabProperties)).EndInit();
            this.cnTabProperties.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabPlanning.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
