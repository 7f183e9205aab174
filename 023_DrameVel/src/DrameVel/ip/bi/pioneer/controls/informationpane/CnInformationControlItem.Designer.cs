using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using System;

namespace dramevel.ip.bi.pioneer.controls.informationpane
{
	/// <summary>
	/// Shows a header above a value.
	/// </summary>
	public class CnInformationControlItem : UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		private CnLabel mLabelHeader;
		private CnLabel mLabelValue;

		protected string mToolTipText = "";

		public CnInformationControlItem()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.AccessibleRole = AccessibleRole.StaticText;
		}


		#region Control Properties
		/// <summary>
		/// Get/Set the header of control
		/// </summary>
		public string Header {
			get	{ return mLabelHeader.Text;}
			set	{
						mLabelHeader.Text = value ;
						CalculateSize();
                        SetAccessibleProperties();
                    }
		}
		/// <summary>
		/// Get/Set the value of control
		/// </summary>
		public string Value {
			get { return mLabelValue.Text; }
			set {
						mLabelValue.Text = value;
						CalculateSize();
                        SetAccessibleProperties();
                    }
        }

        private void SetAccessibleProperties()
        {
            this.AccessibleName = Header + " " + Value;
            this.AccessibleDescription = Header + " " + Value;
        }

        private void CalculateSize() {
			if(IsDisposed)
				return;

			this.Height = mLabelHeader.Height + mLabelValue.Height;

			SizeF size;
			float widthHeader = 0, widthValue = 0;

			Graphics g = this.CreateGraphics();
			try
			{
				using (Font fontheader = new Font(mLabelHeader.Font, FontStyle.Bold))
				{
					size = g.MeasureString(mLabelHeader.Text, fontheader);
					widthHeader = size.Width;
				}
				using (Font fontvalue = new Font(mLabelValue.Font, FontStyle.Bold))
				{
					size = g.MeasureString(mLabelValue.Text, fontvalue);
					widthValue = size.Width;
				}
				this.Width = (int)Math.Max(widthHeader, widthValue) + 1;
			}
			finally
			{
				if(g != null)
					g.Dispose();
			}
		}
		#endregion

		/// <summary>
		/// Header and Value of this control
		/// </summary>
		public override string Text
		{
			get	{
				return mLabelHeader.Text + System.Environment.NewLine + mLabelValue.Text;
			}
			set	{
				base.Text = value;
			}
		}


		/// <summary>
		/// Get/Set the tool tip text of control
		/// </summary>
		public string ToolTipText {
			get { return mLabelHeader.Text + System.Environment.NewLine + mToolTipText; }
			set { mToolTipText = value;}
		}

		public void SetToolTip(ToolTip iToolTip)
		{
			if(iToolTip != null)
			{
				string desc = Text ;

				if(!string.IsNullOrEmpty(mToolTipText))
					desc = ToolTipText;

				iToolTip.SetToolTip(mLabelHeader, desc);
				iToolTip.SetToolTip(mLabelValue, desc);
			}
		}

		/// <summary>
		/// Hot Tracking enter event handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnEnter(System.EventArgs e)
		{
			mDefaultBackColor = BackColor;
			mDefaultForeColor = ForeColor;

			BackColor = System.Drawing.SystemColors.Highlight;
			ForeColor = System.Drawing.SystemColors.HighlightText;

			base.OnEnter (e);
		}

		private void mControl_Enter(object sender, System.EventArgs e)
		{
			OnEnter(e);
		}


		/// <summary>
		/// Hot Tracking leave event handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLeave(System.EventArgs e)
		{
			BackColor = mDefaultBackColor;
			ForeColor = mDefaultForeColor;

			base.OnLeave (e);
		}

		private void mControl_Leave(object sender, System.EventArgs e)
		{
			base.OnLeave(e);
		}


		#region Hot Tracking
		Color mDefaultBackColor		= Color.Empty;
		Color mDefaultForeColor		= Color.Empty;
		#endregion

		private void mControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Select();
			this.Focus();
		}

		private void mControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseMove(e);
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mLabelValue = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mLabelHeader = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.SuspendLayout();
            // 
            // mLabelValue
            // 
            this.mLabelValue.AutoSize = true;
            this.mLabelValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.mLabelValue.ImageListKey = "";
            this.mLabelValue.Location = new System.Drawing.Point(0, 13);
            this.mLabelValue.Name = "mLabelValue";
            this.mLabelValue.Size = new System.Drawing.Size(34, 13);
            this.mLabelValue.TabIndex = 1;
            this.mLabelValue.Text = "Value";
            this.mLabelValue.TextKey = "";
            this.mLabelValue.UseMnemonic = false;
            this.mLabelValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mControl_MouseMove);
            this.mLabelValue.Leave += new System.EventHandler(this.mControl_Leave);
            this.mLabelValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mControl_MouseDown);
            this.mLabelValue.Enter += new System.EventHandler(this.mControl_Enter);
            // 
            // mLabelHeader
            // 
            this.mLabelHeader.AutoEllipsis = true;
            this.mLabelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.mLabelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelHeader.ImageListKey = "";
            this.mLabelHeader.Location = new System.Drawing.Point(0, 0);
            this.mLabelHeader.Name = "mLabelHeader";
            this.mLabelHeader.Size = new System.Drawing.Size(60, 13);
            this.mLabelHeader.TabIndex = 0;
            this.mLabelHeader.Text = "Header";
            this.mLabelHeader.TextKey = "";
            this.mLabelHeader.UseMnemonic = false;
            this.mLabelHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mControl_MouseMove);
            this.mLabelHeader.Leave += new System.EventHandler(this.mControl_Leave);
            this.mLabelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mControl_MouseDown);
            this.mLabelHeader.Enter += new System.EventHandler(this.mControl_Enter);
            // 
            // CnInformationControlItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mLabelValue);
            this.Controls.Add(this.mLabelHeader);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CnInformationControlItem";
            this.Size = new System.Drawing.Size(60, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
