/*
 * Shows a bold header label above a row that holds the value label in the left panel of a fixed
 * split container and a change icon label in the right panel. Whenever the control is resized or
 * the value text changes, RelocateSplitter moves the split so that the icon follows directly after
 * the value text, and it pulls the icon left when the text is too wide. Accessibility text, focus
 * highlighting and the re-raising of child label events work the same way as in CnPropertyView.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnPropertyViewChangeable : UserControl
    {
        private CnLabel mHeaderLabel;
        private CnSplitContainer mSplitContainer;
        private CnLabel mValueLabel;
        private CnLabel mChangeIconLabel;
        private IContainer components;

        private Color mDefaultBackColor = Color.Empty;
        private Color mDefaultForeColor = Color.Empty;

        public CnPropertyViewChangeable ()
        {
            InitializeComponent();
            // Set accessible property defaults.
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;

            // Both handlers are attached after InitializeComponent, so the designer's own
            // assignments to sizes and texts do not run RelocateSplitter before all children
            // exist.
            Resize += CnPropertyViewChangeable_Resize;
            mValueLabel.TextChanged += EhValueLabelChanged;
        }

        [Category("P4O")]
        [Browsable(true)]
        [Editor(typeof(CnTextKeyDesigner), typeof(UITypeEditor))]
        public string HeaderTextKey
        {
            get
            {
                return mHeaderLabel.TextKey;
            }
            set
            {
                if (value != null)
                {
                    mHeaderLabel.TextKey = value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CnLabel HeaderLabel
        {
            get
            {
                return mHeaderLabel;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CnLabel ValueLabel
        {
            get
            {
                return mValueLabel;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CnLabel ChangeIconLabel
        {
            get
            {
                return mChangeIconLabel;
            }
        }

        public string Header
        {
            get
            {
                return mHeaderLabel.Text;
            }
            set
            {
                mHeaderLabel.Text = value;
                SetAccessibleProperties();
            }
        }

        public string Value
        {
            get
            {
                return mValueLabel.Text;
            }
            set
            {
                mValueLabel.Text = value;
                SetAccessibleProperties();
            }
        }

        private void SetAccessibleProperties()
        {
            AccessibleName = Header + " " + Value;
            AccessibleDescription = Header + " " + Value;

        }

        private void CnPropertyViewChangeable_Resize(object sender, EventArgs e)
        {
            RelocateSplitter();
        }

        private void EhValueLabelChanged(object sender, EventArgs e)
        {
            RelocateSplitter();
        }

        private void RelocateSplitter()
        {
            // Preferred widths are used rather than current widths, so the split follows the width
            // the value text actually needs.
            int width = mSplitContainer.Width;
            int valueLabelWidth = mValueLabel.PreferredWidth;
            int changeIconWidth = mChangeIconLabel.PreferredWidth;

            int distance;
            // With the container 170 wide, a value needing 68 and an icon needing 19, the sum 87
            // is below 170, so the split goes to 68, right after the text. A value needing 160
            // gives 179, so the split goes to 170 - 19 = 151 to leave room for the icon.
            if ((valueLabelWidth + changeIconWidth) < width)
            {
                distance = valueLabelWidth;
            }
            else
            {
                distance = width - changeIconWidth;
            }

            int minDistance = mSplitContainer.Panel1MinSize;
            // This is the largest distance SplitContainer accepts. If Panel2MinSize were 25, it
            // would be 170 - 3 - 25 = 142, and the 151 above would be clamped to 142.
            int maxDistance = width - mSplitContainer.SplitterWidth - mSplitContainer.Panel2MinSize;
            // When the container is too narrow for both minimum sizes, no valid distance exists
            // and assigning one would make SplitterDistance throw, so the splitter is left where
            // it is.
            if (maxDistance < minDistance)
            {
                return;
            }
            mSplitContainer.SplitterDistance = Math.Min(Math.Max(distance, minDistance), maxDistance);
        }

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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mSplitContainer = new CnSplitContainer();
            this.mValueLabel = new CnLabel();
            this.mChangeIconLabel = new CnLabel();
            this.mHeaderLabel = new CnLabel();
            ((System.ComponentModel.ISupportInitialize)(this.mSplitContainer)).BeginInit();
            this.mSplitContainer.Panel1.SuspendLayout();
            this.mSplitContainer.Panel2.SuspendLayout();
            this.mSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // mSplitContainer
            // 
            this.mSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mSplitContainer.IsSplitterFixed = true;
            this.mSplitContainer.Location = new System.Drawing.Point(0, 14);
            this.mSplitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.mSplitContainer.Name = "mSplitContainer";
            // 
            // mSplitContainer.Panel1
            // 
            this.mSplitContainer.Panel1.Controls.Add(this.mValueLabel);
            this.mSplitContainer.Panel1.Margin = new System.Windows.Forms.Padding(0);
            // 
            // mSplitContainer.Panel2
            // 
            this.mSplitContainer.Panel2.Controls.Add(this.mChangeIconLabel);
            this.mSplitContainer.Panel2.Margin = new System.Windows.Forms.Padding(0);
            this.mSplitContainer.Size = new System.Drawing.Size(170, 17);
            this.mSplitContainer.SplitterDistance = 138;
            this.mSplitContainer.SplitterWidth = 3;
            this.mSplitContainer.TabIndex = 1;
            this.mSplitContainer.Text = "cnSplitContainer1";
            // 
            // mValueLabel
            // 
            this.mValueLabel.AutoSize = true;
            this.mValueLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mValueLabel.ImageListKey = "";
            this.mValueLabel.Location = new System.Drawing.Point(0, 2);
            this.mValueLabel.Name = "mValueLabel";
            this.mValueLabel.Size = new System.Drawing.Size(68, 13);
            this.mValueLabel.TabIndex = 1;
            this.mValueLabel.Text = "mValueLabel";
            this.mValueLabel.TextKey = "";
            this.mValueLabel.Leave += new System.EventHandler(mControl_Leave);
            this.mValueLabel.Enter += new System.EventHandler(mControl_Enter);
            this.mValueLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mControl_MouseMove);
            this.mValueLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mControl_MouseDown);
            // 
            // mChangeIconLabel
            // 
            this.mChangeIconLabel.AutoSize = true;
            this.mChangeIconLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mChangeIconLabel.ImageListKey = "General_Edit_PNG";
            this.mChangeIconLabel.Location = new System.Drawing.Point(4, 0);
            this.mChangeIconLabel.Margin = new System.Windows.Forms.Padding(0);
            this.mChangeIconLabel.Name = "mChangeIconLabel";
            this.mChangeIconLabel.Size = new System.Drawing.Size(19, 13);
            this.mChangeIconLabel.TabIndex = 2;
            this.mChangeIconLabel.Text = "    ";
            this.mChangeIconLabel.TextKey = "";
            this.mChangeIconLabel.Leave += new System.EventHandler(mControl_Leave);
            this.mChangeIconLabel.Enter += new System.EventHandler(mControl_Enter);
            this.mChangeIconLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mControl_MouseMove);
            this.mChangeIconLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mControl_MouseDown);
            // 
            // mHeaderLabel
            // 
            this.mHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mHeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mHeaderLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mHeaderLabel.ImageListKey = "";
            this.mHeaderLabel.Location = new System.Drawing.Point(0, 0);
            this.mHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
            this.mHeaderLabel.Name = "mHeaderLabel";
            this.mHeaderLabel.Size = new System.Drawing.Size(170, 13);
            this.mHeaderLabel.TabIndex = 0;
            this.mHeaderLabel.Text = "mHeaderLabel";
            this.mHeaderLabel.TextKey = "";
            this.mHeaderLabel.UseMnemonic = false;
            this.mHeaderLabel.Leave += new System.EventHandler(mControl_Leave);
            this.mHeaderLabel.Enter += new System.EventHandler(mControl_Enter);
            this.mHeaderLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mControl_MouseMove);
            this.mHeaderLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mControl_MouseDown);
            // 
            // CnPropertyViewChangeable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mSplitContainer);
            this.Controls.Add(this.mHeaderLabel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CnPropertyViewChangeable";
            this.Size = new System.Drawing.Size(170, 30);
            this.mSplitContainer.Panel1.ResumeLayout(false);
            this.mSplitContainer.Panel1.PerformLayout();
            this.mSplitContainer.Panel2.ResumeLayout(false);
            this.mSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mSplitContainer)).EndInit();
            this.mSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Saves the current colors before highlighting so OnLeave can restore them, then takes
        /// focus onto the view itself.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            mDefaultBackColor = BackColor;
            mDefaultForeColor = ForeColor;
            BackColor = SystemColors.Highlight;
            ForeColor = SystemColors.HighlightText;
            base.OnEnter(e);
            Select();
            Focus();
        }

        private void mControl_Enter(object sender, EventArgs e)
        {
            OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            BackColor = mDefaultBackColor;
            ForeColor = mDefaultForeColor;
            base.OnLeave(e);
        }

        private void mControl_Leave(object sender, EventArgs e)
        {
            OnLeave(e);
        }

        /// <summary>
        /// A click on the value, icon or header label is re-raised as the view's MouseDown and
        /// moves focus to the view.
        /// </summary>
        private void mControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Select();
            Focus();
        }

        private void mControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The arguments pass through unchanged, so the coordinates stay relative to the label
            // under the mouse.
            base.OnMouseMove(e);
        }
    }
}
