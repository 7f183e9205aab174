/*
 * A combo-style drop-down whose popup is a CnExceptionLevelsControl listing the levels of a
 * rules-based exception. Init hands the exception to the popup list and copies the list's current
 * selection. Picking in the list stores the new level and raises SelectedLevelChanged, and the
 * list's Closed event shuts the popup. A change to the exception's format type re-runs Init.
 * OnPaint draws the selected level over the text box as a bold name, a colour fill or a symbol,
 * according to that format type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using Syncfusion.Windows.Forms.Tools;

namespace dramevel.ip.bi.pioneer.controls.exceptions
{
	public class CnExceptionLevelDropDown : CnComboDropDown
	{
		public delegate void SelectedLevelChangedEventHandler(object iSender);

		private CrRulesBasedException mException;

		private CrExceptionLevel mSelectedExceptionLevel;

		private IContainer components;

		private CnExceptionLevelsControl mLevelsControl;

		public event SelectedLevelChangedEventHandler SelectedLevelChanged;

		protected virtual void OnSelectedLevelChanged()
		{
			if (this.SelectedLevelChanged != null)
			{
				this.SelectedLevelChanged(this);
			}
		}

		public CnExceptionLevelDropDown()
		{
			InitializeComponent();
			// InitializeComponent must run first so mLevelsControl exists; the drop-down then
			// takes the list's designed width of 237 and uses the list as its popup.
			base.DropDownWidth = mLevelsControl.Width;
			base.PopupControl = mLevelsControl;
			base.PopupContainer.Popup += AfterDropDownPopup;
		}

		public void Init(CrRulesBasedException iException)
		{
			// Unhooks the previous exception's format type so repeated Init calls neither leave
			// stale handlers nor stack duplicate subscriptions.
			if (mException != null && mException.FormatType != null)
			{
				mException.FormatType.PropertyChangedEvent -= FormatType_PropertyChangedEvent;
			}
			mException = iException;
			if (mException != null)
			{
				if (mException.FormatType != null)
				{
					mException.FormatType.PropertyChangedEvent += FormatType_PropertyChangedEvent;
				}
				mLevelsControl.Init(mException);
				// With a null exception the previous selection and list contents are kept.
				mSelectedExceptionLevel = mLevelsControl.SelectedExceptionLevel;
			}
		}

		public CrExceptionLevel SelectedLevel => mSelectedExceptionLevel;

		private void AfterDropDownPopup(object sender, EventArgs e)
		{
			mLevelsControl.Focus();
		}

		private void mLevelsControl_ItemClosed(object iSender)
		{
			base.DroppedDown = false;
		}

		private void mLevelsControl_SelectedItemChanged(object iSender)
		{
			CnSession.Instance.DoControlUserAction(this, delegate
			{
				mSelectedExceptionLevel = mLevelsControl.SelectedExceptionLevel;
				OnSelectedLevelChanged();
			}, CoUseWaitCursorEnum.Yes);
		}

		private void FormatType_PropertyChangedEvent(CoEventArgs iEventArgs)
		{
			// Re-running Init with the same exception unsubscribes and resubscribes this handler,
			// reloads the list and the selected level, then repaints.
			Init(mException);
			Invalidate();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Up or Down with the popup closed steps the selection starting from the current
			// level's name; nothing happens when no level is selected.
			if (!base.DroppedDown && (e.KeyData == Keys.Up || e.KeyData == Keys.Down) && mSelectedExceptionLevel != null)
			{
				mLevelsControl.SetSelectedLevel(mSelectedExceptionLevel.Level.getName(), e.KeyData);
				Refresh();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Covers the text box's client area, starting at the left margin and 3 pixels down.
			Rectangle layoutRectangle = new Rectangle(Margin.Left, 3, base.TextBox.ClientRectangle.Width, base.TextBox.ClientRectangle.Height);
			Color iBackColor = BackColor;
			if (mException != null && mException.FormatType != null)
			{
				switch (mException.FormatType.ExceptionFormatTypeValue)
				{
				case CreExceptionFormatType.Background:
					e.Graphics.FillRectangle(new SolidBrush(iBackColor), layoutRectangle);
					// Background format draws the name in bold on the plain back colour and
					// returns early.
					e.Graphics.DrawString(mSelectedExceptionLevel.Level.getName(), new Font(Font, FontStyle.Bold), new SolidBrush(ForeColor), new Point(base.TextBox.ClientRectangle.Left + 4, base.TextBox.ClientRectangle.Top + 4));
					return;
				case CreExceptionFormatType.ExceptionIcon:
				case CreExceptionFormatType.ExceptionIconOnly:
					// Icon formats fill the area only for a colour level; other levels leave what
					// the base painted.
					if (mSelectedExceptionLevel is CrExceptionLevelColor cr2)
					{
						iBackColor = cr2.Color;
						e.Graphics.FillRectangle(new SolidBrush(iBackColor), layoutRectangle);
					}
					break;
				case CreExceptionFormatType.StatusSymbol:
				case CreExceptionFormatType.ExceptionSymbolOnly:
				case CreExceptionFormatType.ExceptionSymbolLeft:
				case CreExceptionFormatType.ExceptionSymbolRight:
					if (mSelectedExceptionLevel is CrExceptionLevelSymbol cr3)
					{
						Image image = CoSharedImageList.GetImage(cr3.SymbolID, CoSharedImageList.ImageSizesEnum.Image16x16);
						e.Graphics.FillRectangle(new SolidBrush(iBackColor), layoutRectangle);
						e.Graphics.DrawImage(image, 4, 2);
					}
					break;
				}
			}
		}

		public bool SetSelectedLevel(string iLevel)
		{
			// Selects by level name with no key given and passes the list's result through
			// unchanged.
			return mLevelsControl.SetSelectedLevel(iLevel, Keys.None);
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
			this.mLevelsControl = new dramevel.ip.bi.pioneer.controls.exceptions.CnExceptionLevelsControl();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			base.SuspendLayout();
			this.mLevelsControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mLevelsControl.Location = new System.Drawing.Point(0, 0);
			this.mLevelsControl.Name = "mLevelsControl";
			this.mLevelsControl.SelectedExceptionLevel = null;
			this.mLevelsControl.Size = new System.Drawing.Size(237, 51);
			this.mLevelsControl.TabIndex = 0;
			this.mLevelsControl.Closed += new dramevel.ip.bi.pioneer.controls.exceptions.CnExceptionLevelsControl.ClosedEventHandler(mLevelsControl_ItemClosed);
			this.mLevelsControl.SelectedItemChanged += new dramevel.ip.bi.pioneer.controls.exceptions.CnExceptionLevelsControl.SelectedItemChangedEventHandler(mLevelsControl_SelectedItemChanged);
			base.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FlatStyle = Syncfusion.Windows.Forms.Tools.ComboFlatStyle.Standard;
			((System.ComponentModel.ISupportInitialize)this).EndInit();
			base.ResumeLayout(false);
		}
	}
}
