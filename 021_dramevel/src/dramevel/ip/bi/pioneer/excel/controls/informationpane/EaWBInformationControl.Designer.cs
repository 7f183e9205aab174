using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.exceptions;
using dramevel.ip.bi.pioneer.controls.informationpane;

namespace dramevel.ip.bi.pioneer.excel.controls.informationpane
{
    partial class EaWBInformationControl
    {
        /// <summary>
        /// The workbook's fields at the top; below, the variables and the additional fields, each
        /// under its header, split so that either part can be collapsed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mSplitterTopBottom = new SplitContainer();
            this.mSplitterVariablesInfo = new SplitContainer();
            this.mPanelInfoBorder = new CnRoundBorderControl();
            this.mPanelInfo = new CnPanel();
            this.mInfoItemWBName = new CnInformationControlItem();
            this.mInfoItemWBCreatedBy = new CnInformationControlItem();
            this.mPanelVariablesHeader = new CnPanel();
            this.mLabelVariableIcon = new CnLabel();
            this.mLabelVariableText = new CnLabel();
            this.mPanelVariablesBorder = new CnRoundBorderControl();
            this.mPanelVariables = new FlowLayoutPanel();
            this.mPanelAdditionalInfoHeader = new CnPanel();
            this.mLabelAdditionalInfoIcon = new CnLabel();
            this.mLabelAdditionalInfoText = new CnLabel();
            this.mPanelAdditionalInfoBorder = new CnRoundBorderControl();
            this.mPanelAdditionalInfo = new CnPanel();
            this.mInfoItemCreatedAt = new CnInformationControlItem();
            this.mInfoItemChangedBy = new CnInformationControlItem();
            this.mInfoItemChangedAt = new CnInformationControlItem();
            this.mInfoItemLastRefreshedAt = new CnInformationControlItem();
            this.mInfoItemLogonUser = new CnInformationControlItem();
            this.SuspendLayout();

            // the workbook's fields
            this.mInfoItemWBName.Dock = DockStyle.Top;
            this.mInfoItemWBCreatedBy.Dock = DockStyle.Top;
            this.mPanelInfo.AutoSize = true;
            this.mPanelInfo.Dock = DockStyle.Top;
            this.mPanelInfo.Controls.Add(this.mInfoItemWBCreatedBy);
            this.mPanelInfo.Controls.Add(this.mInfoItemWBName);
            this.mPanelInfoBorder.AutoSize = true;
            this.mPanelInfoBorder.Dock = DockStyle.Fill;
            this.mPanelInfoBorder.Controls.Add(this.mPanelInfo);
            this.mSplitterTopBottom.Dock = DockStyle.Fill;
            this.mSplitterTopBottom.Orientation = Orientation.Horizontal;
            this.mSplitterTopBottom.Panel1.Controls.Add(this.mPanelInfoBorder);
            this.mSplitterTopBottom.Panel2.Controls.Add(this.mSplitterVariablesInfo);

            // the variables
            this.mLabelVariableIcon.Dock = DockStyle.Left;
            this.mLabelVariableIcon.Width = 16;
            this.mLabelVariableIcon.ImageListKey = "Ribbon_Prompts";
            this.mLabelVariableText.Dock = DockStyle.Fill;
            this.mLabelVariableText.Text = "Variables";
            this.mLabelVariableText.TextKey = "lbl.Info.Variables";
            this.mPanelVariablesHeader.Dock = DockStyle.Top;
            this.mPanelVariablesHeader.Height = 20;
            this.mPanelVariablesHeader.Controls.Add(this.mLabelVariableText);
            this.mPanelVariablesHeader.Controls.Add(this.mLabelVariableIcon);
            this.mPanelVariables.AutoScroll = true;
            this.mPanelVariables.Dock = DockStyle.Fill;
            this.mPanelVariables.FlowDirection = FlowDirection.TopDown;
            this.mPanelVariables.WrapContents = false;
            this.mPanelVariablesBorder.Dock = DockStyle.Fill;
            this.mPanelVariablesBorder.Controls.Add(this.mPanelVariables);
            this.mSplitterVariablesInfo.Dock = DockStyle.Fill;
            this.mSplitterVariablesInfo.Orientation = Orientation.Horizontal;
            this.mSplitterVariablesInfo.Panel1.Controls.Add(this.mPanelVariablesBorder);
            this.mSplitterVariablesInfo.Panel1.Controls.Add(this.mPanelVariablesHeader);

            // the additional fields
            this.mLabelAdditionalInfoIcon.Dock = DockStyle.Left;
            this.mLabelAdditionalInfoIcon.Width = 16;
            this.mLabelAdditionalInfoIcon.ImageListKey = "Ribbon_Info_field";
            this.mLabelAdditionalInfoText.Dock = DockStyle.Fill;
            this.mLabelAdditionalInfoText.Text = "Information";
            this.mLabelAdditionalInfoText.TextKey = "ttt.xl.infpane.title";
            this.mPanelAdditionalInfoHeader.Dock = DockStyle.Top;
            this.mPanelAdditionalInfoHeader.Height = 20;
            this.mPanelAdditionalInfoHeader.Controls.Add(this.mLabelAdditionalInfoText);
            this.mPanelAdditionalInfoHeader.Controls.Add(this.mLabelAdditionalInfoIcon);
            this.mInfoItemCreatedAt.Dock = DockStyle.Top;
            this.mInfoItemChangedBy.Dock = DockStyle.Top;
            this.mInfoItemChangedAt.Dock = DockStyle.Top;
            this.mInfoItemLastRefreshedAt.Dock = DockStyle.Top;
            this.mInfoItemLogonUser.Dock = DockStyle.Top;
            this.mPanelAdditionalInfo.AutoSize = true;
            this.mPanelAdditionalInfo.Dock = DockStyle.Top;
            this.mPanelAdditionalInfo.Controls.Add(this.mInfoItemLogonUser);
            this.mPanelAdditionalInfo.Controls.Add(this.mInfoItemLastRefreshedAt);
            this.mPanelAdditionalInfo.Controls.Add(this.mInfoItemChangedAt);
            this.mPanelAdditionalInfo.Controls.Add(this.mInfoItemChangedBy);
            this.mPanelAdditionalInfo.Controls.Add(this.mInfoItemCreatedAt);
            this.mPanelAdditionalInfoBorder.AutoSize = true;
            this.mPanelAdditionalInfoBorder.Dock = DockStyle.Fill;
            this.mPanelAdditionalInfoBorder.Controls.Add(this.mPanelAdditionalInfo);
            this.mSplitterVariablesInfo.Panel2.Controls.Add(this.mPanelAdditionalInfoBorder);
            this.mSplitterVariablesInfo.Panel2.Controls.Add(this.mPanelAdditionalInfoHeader);

            // Each field sets the command context when pressed and can be dragged into the sheet.
            foreach (CnInformationControlItem item in new[] { this.mInfoItemWBName, this.mInfoItemWBCreatedBy, this.mInfoItemCreatedAt,
                this.mInfoItemChangedBy, this.mInfoItemChangedAt, this.mInfoItemLastRefreshedAt, this.mInfoItemLogonUser })
            {
                item.MouseDown += new MouseEventHandler(this.InfoField_MouseDown);
                item.MouseMove += new MouseEventHandler(this.InfoField_MouseMove);
            }

            this.Controls.Add(this.mSplitterTopBottom);
            this.Name = "EaWBInformationControl";
            this.Resize += new System.EventHandler(this.EaWBInformationControl_Resize);
            this.ResumeLayout(false);
        }
    }
}
