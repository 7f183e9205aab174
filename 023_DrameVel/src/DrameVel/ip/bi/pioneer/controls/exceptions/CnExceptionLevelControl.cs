/*
 * Shows one exception level as a small clickable swatch. Init puts the level's name in the lower
 * label. Depending on the level's subtype, it either fills the upper label with the level's colour
 * or shows its 16x16 symbol image. Clicks on either label or on the control itself go through
 * Control_Click. That handler raises Selected inside the session's user-action wrapper with a wait
 * cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models.exceptions;

namespace dramevel.ip.bi.pioneer.controls.exceptions
{
	public class CnExceptionLevelControl : UserControl
	{
		public delegate void SelectedEventHandler(object iSender, EventArgs e);

		private CrExceptionLevel mExceptionLevel;

		private IContainer components;

		private CnLabel mLabelValue;

		private CnLabel mLabelText;

		public event SelectedEventHandler Selected;

		protected virtual void OnSelected()
		{
			if (this.Selected != null)
			{
				this.Selected(this, EventArgs.Empty);
			}
		}

		public CnExceptionLevelControl()
		{
			InitializeComponent();
		}

		public void Init(CrExceptionLevel iExceptionLevel)
		{
			mExceptionLevel = iExceptionLevel;
			if (mExceptionLevel != null)
			{
				mLabelText.Text = mExceptionLevel.Level.getName();
				// Other subtypes keep the value label's previous colour and image, and a null
				// level leaves both labels untouched.
				if (mExceptionLevel is CrExceptionLevelColor cr)
				{
					mLabelValue.BackColor = cr.Color;
					mLabelValue.Image = null;
				}
				else if (mExceptionLevel is CrExceptionLevelSymbol cr2)
				{
					mLabelValue.BackColor = BackColor;
					mLabelValue.Image = CoSharedImageList.GetImage(cr2.SymbolID, CoSharedImageList.ImageSizesEnum.Image16x16);
				}
			}
		}

		/// <summary>
		/// The setter only stores the level and does not refresh the labels the way Init does.
		/// </summary>
		public CrExceptionLevel ExceptionLevel
		{
			get
			{
				return mExceptionLevel;
			}
			set
			{
				mExceptionLevel = value;
			}
		}

		private void Control_Click(object sender, EventArgs e)
		{
			CnSession.Instance.DoControlUserAction(this, delegate
			{
				OnSelected();
			}, CoUseWaitCursorEnum.Yes);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.mLabelText = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.mLabelValue = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			base.SuspendLayout();
			this.mLabelText.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.mLabelText.ImageListKey = "";
			this.mLabelText.Location = new System.Drawing.Point(2, 21);
			this.mLabelText.Name = "mLabelText";
			this.mLabelText.Size = new System.Drawing.Size(16, 16);
			this.mLabelText.TabIndex = 1;
			this.mLabelText.Text = "1";
			this.mLabelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.mLabelText.TextKey = "";
			this.mLabelText.Click += new System.EventHandler(Control_Click);
			this.mLabelValue.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.mLabelValue.BackColor = System.Drawing.Color.Red;
			this.mLabelValue.ImageListKey = "";
			this.mLabelValue.Location = new System.Drawing.Point(2, 2);
			this.mLabelValue.Margin = new System.Windows.Forms.Padding(0);
			this.mLabelValue.Name = "mLabelValue";
			this.mLabelValue.Size = new System.Drawing.Size(16, 16);
			this.mLabelValue.TabIndex = 0;
			this.mLabelValue.TextKey = "";
			this.mLabelValue.Click += new System.EventHandler(Control_Click);
			base.Controls.Add(this.mLabelText);
			base.Controls.Add(this.mLabelValue);
			base.Name = "CnExceptionLevelControl";
			base.Size = new System.Drawing.Size(20, 39);
			base.Click += new System.EventHandler(Control_Click);
			base.ResumeLayout(false);
		}
	}
}
