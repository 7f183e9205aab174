/*
 * Shows a property as a bold header label stacked above a value label, and keeps the control's
 * accessible name and description equal to the header and value joined by a space. While focus is
 * inside, the whole control switches to the system highlight colors, and it restores its earlier
 * colors on leave. InitializeComponent wires the Enter, Leave, MouseDown and MouseMove events of
 * both child labels to handlers that re-raise them on the control itself, so callers only need to
 * listen to the view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnPropertyView : UserControl
    {
        private CnLabel mHeaderLabel;
        private CnLabel mValueLabel;
        private IContainer components;

        /// <summary>
        /// OnEnter saves these colors and OnLeave puts them back. They stay Color.Empty until the
        /// first Enter.
        /// </summary>
        private Color mDefaultBackColor = Color.Empty;
        private Color mDefaultForeColor = Color.Empty;

        public CnPropertyView ()
        {
            InitializeComponent();
            // Set accessible property defaults.
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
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
                // A null key is ignored, and the header label keeps its previous key.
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

        public string Header
        {
            get
            {
                return mHeaderLabel.Text;
            }
            set
            {
                mHeaderLabel.Text = value;
                // Only the Header and Value setters refresh the accessible text. Changing the
                // labels directly through HeaderLabel or ValueLabel does not refresh it.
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
            // For Header "Size" and Value "12 KB", both properties become "Size 12 KB". With both
            // empty, they are a single space.
            AccessibleName = Header + " " + Value;
            AccessibleDescription = Header + " " + Value;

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
            this.mValueLabel = new CnLabel();
            this.mHeaderLabel = new CnLabel();
            this.SuspendLayout();
            // 
            // mValueLabel
            // 
            this.mValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mValueLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mValueLabel.ImageListKey = "";
            this.mValueLabel.Location = new System.Drawing.Point(0, 16);
            this.mValueLabel.Margin = new System.Windows.Forms.Padding(0);
            this.mValueLabel.Name = "mValueLabel";
            this.mValueLabel.Size = new System.Drawing.Size(170, 14);
            this.mValueLabel.TabIndex = 1;
            this.mValueLabel.Text = "mValueLabel";
            this.mValueLabel.TextKey = "";
            this.mValueLabel.Leave += new System.EventHandler(mControl_Leave);
            this.mValueLabel.Enter += new System.EventHandler(mControl_Enter);
            this.mValueLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mControl_MouseMove);
            this.mValueLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mControl_MouseDown);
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
            this.mHeaderLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mControl_MouseMove);
            this.mHeaderLabel.Leave += new System.EventHandler(mControl_Leave);
            this.mHeaderLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mControl_MouseDown);
            this.mHeaderLabel.Enter += new System.EventHandler(mControl_Enter);
            // 
            // CnPropertyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mValueLabel);
            this.Controls.Add(this.mHeaderLabel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CnPropertyView";
            this.Size = new System.Drawing.Size(170, 30);
            this.ResumeLayout(false);
        }

        protected override void OnEnter(EventArgs e)
        {
            // The current colors must be captured before the highlight colors are applied,
            // otherwise OnLeave would restore the highlight.
            mDefaultBackColor = BackColor;
            mDefaultForeColor = ForeColor;
            BackColor = SystemColors.Highlight;
            ForeColor = SystemColors.HighlightText;
            base.OnEnter(e);
            // Select and Focus move focus onto the view itself, so keyboard focus does not stay on
            // a child label.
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

        private void mControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A click on either label is raised as the view's MouseDown and then gives the view
            // focus, so clicking anywhere selects the whole view.
            base.OnMouseDown(e);
            Select();
            Focus();
        }

        private void mControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The event arguments are passed on unchanged, so the coordinates are relative to the
            // label under the mouse, not to the view.
            base.OnMouseMove(e);
        }
    }
}
