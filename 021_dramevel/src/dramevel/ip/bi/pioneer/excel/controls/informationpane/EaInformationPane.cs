/*
 * Shows details for the source chosen in the combo box by switching between a workbook information
 * control and a data provider information control within one shared panel. The constructor builds
 * the workbook control and calls its Init. Init then attaches its drag and tab handlers, runs the
 * base Init, and adds both controls to the panel. InitCommands gives the workbook control the
 * pane's command processor, and ProcessingFinished redisplays that control when it reports that a
 * redisplay is needed.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.informationpane;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.excel.controls.informationpane
{
    public class EaInformationPane : CnInformationPane
    {
        public EaInformationPane()
        {
            InitializeComponent();
            mInfoWB.Init();
        }

        public override void Init(CoCommandContext commandContext)
        {
            mInfoWB.DragStarted += new CnInformationControl.DragStartedDelegate(this.InformationControl_DragStarted);
            mInfoWB.DragStopped += new CnInformationControl.DragStoppedDelegate(this.InformationControl_DragStopped);
            mInfoWB.TabPressed += new CnInformationControl.TabPressedDelegate(this.InformationControl_TabPressed);

            base.Init(commandContext);

            mPanelInformation.Controls.Add(this.mInfoWB);
            mPanelInformation.Controls.Add(this.mInfoDp);
        }

        protected override void InitCommands()
        {
            base.InitCommands();
            this.mInfoWB.CommandProcessor = this.ControlCommandProcessor;
        }

        protected override void Source_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items that are not SourceItem instances are ignored, so the panel keeps showing
            // whatever it showed before.
            if (mComboSource.SelectedItem is CnInformationPane.SourceItem)
            {
                SourceItem sourceItem = (SourceItem)mComboSource.SelectedItem;

                // Layout is suspended on the panel and on both controls, so the visibility swap
                // and the redisplay lead to a single layout pass when they resume.
                mPanelInformation.SuspendLayout();
                this.mInfoWB.SuspendLayout();
                this.mInfoDp.SuspendLayout();

                // The workbook type is checked first. A model that matches neither type leaves
                // both controls' visibility and content unchanged.
                if (sourceItem.Model is dramevel.ip.bi.pioneer.excel.models.EaModelWbApplication)
                {
                    this.mInfoWB.Workbook = (dramevel.ip.bi.pioneer.excel.models.EaModelWbApplication)sourceItem.Model;
                    this.mInfoWB.BackColor = this.BackColor;
                    this.mInfoWB.Visible = true;
                    this.mInfoDp.Visible = false;
                    this.mInfoWB.Redisplay();
                }
                else if (sourceItem.Model is dramevel.ip.bi.pioneer.core.models.ICrDataProvider)
                {
                    this.mInfoDp.DataProvider = (dramevel.ip.bi.pioneer.core.models.ICrDataProvider)sourceItem.Model;
                    this.mInfoDp.BackColor = this.BackColor;
                    this.mInfoDp.Visible = true;
                    this.mInfoWB.Visible = false;
                    this.mInfoDp.Redisplay();
                }

                this.mInfoWB.ResumeLayout();
                this.mInfoDp.ResumeLayout();
                mPanelInformation.ResumeLayout();
            }
        }

        public override void ProcessingFinished(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            base.ProcessingFinished(sender, eventArgs);

            if (this.mInfoWB.RedisplayNecessary)
            {
                this.mInfoWB.Redisplay();
            }
        }

        protected override void InformationControl_TabPressed(bool iShift)
        {
            // Shift+Tab sends focus back to the source combo box. Plain Tab sends it to the tab
            // control that holds the parent page, or to the combo box when the pane is not on a
            // tab page.
            Control control = this.mComboSource;

            // Tab in the tab control
            if (!iShift)
            {
                Syncfusion.Windows.Forms.Tools.TabPageAdv tabPage = (this.Parent as Syncfusion.Windows.Forms.Tools.TabPageAdv);
                if (tabPage != null)
                {
                    control = ((Syncfusion.Windows.Forms.Tools.TabPageAdv)tabPage).Parent;
                }
            }

            control.Select();
            control.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mInfoWB = new EaWBInformationControl();
            this.SuspendLayout();
            // 
            // mInfoWB
            // 
            this.mInfoWB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mInfoWB.Margin = new System.Windows.Forms.Padding(0);
            this.mInfoWB.Name = "mInfoWB";
            // 
            // EaInformationPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EaInformationPane";
            this.ResumeLayout(false);

        }

        private EaWBInformationControl mInfoWB;
        private System.ComponentModel.IContainer components = null;
    }
}
