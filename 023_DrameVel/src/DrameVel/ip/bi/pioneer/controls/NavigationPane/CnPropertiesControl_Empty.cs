/*
 * Placeholder shown when no properties are available: a centred image above a centred label, both
 * inside a panel that fills the control. The constructor sets the image from the shared image list
 * after the layout is built.
 */
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.models;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    /// <summary>
    /// Represents the control to display that no properties are available.
    /// </summary>
    public class CnPropertiesControl_Empty : UserControl
    {
        private IContainer components = null;
        protected CnLabel mLabelText;
        CnPictureBox mPictureBox;
        CnPanel mPanelMiddle;

        /// <summary>
        /// Initializes a new instance of the <see cref="CnPropertiesControl_Empty"/> class.
        /// </summary>
        public CnPropertiesControl_Empty():
            base()
        {
            InitializeComponent();

            Image image = CoSharedImageList.GetImage(CoSharedImageList.GeneralEnum.Sap32, CoSharedImageList.ImageSizesEnum.Image32x32);

            // If the shared list returns no image, the picture box stays blank and only the label
            // shows.
            if (image != null)
            {
                mPictureBox.BackgroundImage = image;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The picture box (Y 104) and the label (Y 136) are anchored left and right, so they
        /// stretch with the panel's width.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLabelText = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mPictureBox = new CnPictureBox();
            this.mPanelMiddle = new CnPanel();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).BeginInit();
            this.mPanelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // mLabelText
            // 
            this.mLabelText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mLabelText.BackColor = System.Drawing.Color.Transparent;
            this.mLabelText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mLabelText.ImageListKey = "";
            this.mLabelText.Location = new System.Drawing.Point(0, 136);
            this.mLabelText.Margin = new System.Windows.Forms.Padding(0);
            this.mLabelText.Name = "mLabelText";
            this.mLabelText.Size = new System.Drawing.Size(352, 32);
            this.mLabelText.TabIndex = 2;
            this.mLabelText.Text = "No Properties Available";
            this.mLabelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mLabelText.TextKey = "lbl.NavPropNoPropsShort";
            // 
            // mPictureBox
            // 
            this.mPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.mPictureBox.BorderColor = System.Drawing.Color.Empty;
            this.mPictureBox.ImageListKey = "";
            this.mPictureBox.Location = new System.Drawing.Point(0, 104);
            this.mPictureBox.Name = "mPictureBox";
            this.mPictureBox.Size = new System.Drawing.Size(352, 32);
            this.mPictureBox.TabIndex = 4;
            this.mPictureBox.TabStop = false;
            this.mPictureBox.TextKey = "";
            // 
            // mPanelMiddle
            // 
            this.mPanelMiddle.Controls.Add(this.mLabelText);
            this.mPanelMiddle.Controls.Add(this.mPictureBox);
            this.mPanelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelMiddle.Location = new System.Drawing.Point(0, 0);
            this.mPanelMiddle.MinimumSize = new System.Drawing.Size(0, 64);
            this.mPanelMiddle.Name = "mPanelMiddle";
            this.mPanelMiddle.Size = new System.Drawing.Size(352, 304);
            this.mPanelMiddle.TabIndex = 6;
            // 
            // CnPropertiesControl_Empty
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mPanelMiddle);
            this.Name = "CnPropertiesControl_Empty";
            this.Size = new System.Drawing.Size(352, 304);
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).EndInit();
            this.mPanelMiddle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
