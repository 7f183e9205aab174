/*
 * Lets the user choose how a query view shows negative values and zero values, and keeps the
 * choice for the caller to read. Init fills two drop-down lists with wrapper items for the sign
 * and zero presentations and preselects the query view's current settings. The custom zero string
 * text box is enabled only while the custom choice is selected. OK and Cancel go through the
 * command processor's DialogResult command when a processor is set, and otherwise call OKHandler
 * or CancelHandler directly. OKHandler copies the selections into fields that the read-only
 * properties expose once the dialog has closed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using ZeroPresentation = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation;


namespace dramevel.ip.bi.pioneer.controls
{
	public class CnMeasureDisplayDialog : CnBaseControl, ICnCommandEnabledDialog
	{
		/// <summary>
		/// Source of the current settings; only read in Init, never written back by this dialog.
		/// </summary>
		private CrQueryView mQueryView;

		/// <summary>
		/// These three fields stay at their defaults until OKHandler runs, so the caller should
		/// read them only after an OK result.
		/// </summary>
		private SignPresentation mSignPresentation;
		private ZeroPresentation mZeroPresentation;
		private string mZeroPresentationCustomString;

		private CnButton mOkButton;
		private CnCommandComboBox mComboSignPresentation;
		private CnCommandComboBox mComboZeroPresentation;
		private CnLabel mLabelSignPresentation;
		private CnLabel mLabelZeroPresentation;
		private CnTextBox mTextBoxZeroPresentation;
		private CnPanel mPanelZeroPresentation;
		private CnPanel mPanelSpacer;
		private CnButton mCancelButton;

		public CnMeasureDisplayDialog()
			: base()
		{
			InitializeComponent();

			InitializeCommandInfrastructure();

			// This overrides the Standard flat style set in InitializeComponent.
			this.mComboSignPresentation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.mComboZeroPresentation.FlatStyle = System.Windows.Forms.FlatStyle.System;
		}

		public void Init(CrQueryView iQueryView)
		{
			this.Header = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplay", "General Format");

			// The handler is detached while the lists are filled and preselected, so selecting an
			// item here cannot clear the custom string text box; it is attached again at the end
			// of Init, which keeps it at one subscription.
			this.mComboZeroPresentation.SelectedIndexChanged -= new EventHandler(this.mZeroPresentation_SelectedIndexChanged);

			mQueryView = iQueryView;

			// Without a query view both lists stay empty, and OKHandler then stores null for both
			// presentations.
			if (mQueryView != null && mQueryView.QueryView != null)
			{
				mComboSignPresentation.Items.Add(new CrSignPresentation(SignPresentation.BEFORE_NUMBER));
				mComboSignPresentation.Items.Add(new CrSignPresentation(SignPresentation.AFTER_NUMBER));
				mComboSignPresentation.Items.Add(new CrSignPresentation(SignPresentation.BRACKETS));

				SignPresentation lCurrentSignPresentation = mQueryView.QueryView.getSignPresentation();

				// The wrapper's Equals override accepts the raw value it holds, which is how a raw
				// presentation can match a wrapper item.
				if (mComboSignPresentation.Items.Contains(lCurrentSignPresentation))
				{
					mComboSignPresentation.SelectedIndex = mComboSignPresentation.Items.IndexOf(lCurrentSignPresentation);
				}
				else
				{
					// An unmatched value falls back to the first item, BEFORE_NUMBER here and
					// NORMAL for the zero list.
					this.mComboSignPresentation.SelectedIndex = 0;
				}
				
				mComboZeroPresentation.Items.Add(new CrZeroPresentation(ZeroPresentation.NORMAL));
				mComboZeroPresentation.Items.Add(new CrZeroPresentation(ZeroPresentation.NO_CURRENCIES_UNITS));
				mComboZeroPresentation.Items.Add(new CrZeroPresentation(ZeroPresentation.EMPTY_STRING));
				mComboZeroPresentation.Items.Add(new CrZeroPresentation(ZeroPresentation.CUSTOM_STRING));

				ZeroPresentation lCurrentZeroPresentation = mQueryView.QueryView.getZeroPresentation();

				if (mComboZeroPresentation.Items.Contains(lCurrentZeroPresentation))
				{
					mComboZeroPresentation.SelectedIndex = mComboZeroPresentation.Items.IndexOf(lCurrentZeroPresentation);
				}
				else
				{
					this.mComboZeroPresentation.SelectedIndex = 0;
				}

				// The stored custom string is loaded even when the current choice is not custom,
				// so it is kept if the user never changes the selection.
				mTextBoxZeroPresentation.Text = mQueryView.QueryView.getZeroPresentationCustomString();
				mTextBoxZeroPresentation.Enabled = lCurrentZeroPresentation.Equals(ZeroPresentation.CUSTOM_STRING);
			}

			this.mComboZeroPresentation.SelectedIndexChanged += new EventHandler(this.mZeroPresentation_SelectedIndexChanged);
		}

		private void InitializeComponent()
		{
			this.mOkButton = new CnButton();
			this.mCancelButton = new CnButton();
			this.mComboSignPresentation = new CnCommandComboBox();
			this.mComboZeroPresentation = new CnCommandComboBox();
			this.mLabelSignPresentation = new CnLabel();
			this.mLabelZeroPresentation = new CnLabel();
			this.mTextBoxZeroPresentation = new CnTextBox();
			this.mPanelZeroPresentation = new CnPanel();
			this.mPanelSpacer = new CnPanel();
			((ISupportInitialize)(this.mComboSignPresentation)).BeginInit();
			((ISupportInitialize)(this.mComboZeroPresentation)).BeginInit();
			this.mPanelZeroPresentation.SuspendLayout();
			this.SuspendLayout();
			// 
			// mOkButton
			// 
			this.mOkButton.Anchor = AnchorStyles.None;
			this.mOkButton.BorderColor = System.Drawing.Color.Empty;
			this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mOkButton.ImageListKey = "";
			this.mOkButton.Location = new System.Drawing.Point(158, 94);
			this.mOkButton.Name = "mOkButton";
			this.mOkButton.Size = new System.Drawing.Size(71, 23);
			this.mOkButton.TabIndex = 4;
			this.mOkButton.Text = "OK";
			this.mOkButton.TextKey = "btn.Ok";
			this.mOkButton.UseVisualStyleBackColor = true;
			this.mOkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// mCancelButton
			// 
			this.mCancelButton.Anchor = AnchorStyles.None;
			this.mCancelButton.BorderColor = System.Drawing.Color.Empty;
			this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancelButton.ImageListKey = "";
			this.mCancelButton.Location = new System.Drawing.Point(235, 94);
			this.mCancelButton.Name = "mCancelButton";
			this.mCancelButton.Size = new System.Drawing.Size(71, 23);
			this.mCancelButton.TabIndex = 5;
			this.mCancelButton.Text = "Cancel";
			this.mCancelButton.TextKey = "btn.Cancel";
			this.mCancelButton.UseVisualStyleBackColor = true;
			this.mCancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// mComboSignPresentation
			// 
			this.mComboSignPresentation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mComboSignPresentation.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.mComboSignPresentation.ControlCommandProcessor = null;
			this.mComboSignPresentation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mComboSignPresentation.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.mComboSignPresentation.Location = new System.Drawing.Point(7, 17);
			this.mComboSignPresentation.MaxDropDownItems = 100;
			this.mComboSignPresentation.Name = "mComboSignPresentation";
			this.mComboSignPresentation.Property = null;
			this.mComboSignPresentation.Size = new System.Drawing.Size(299, 21);
			this.mComboSignPresentation.TabIndex = 1;
			this.mComboSignPresentation.UseWaitCursorEnum = CoUseWaitCursorEnum.No;
			// 
			// mComboZeroPresentation
			// 
			this.mComboZeroPresentation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mComboZeroPresentation.ControlCommandProcessor = null;
			this.mComboZeroPresentation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mComboZeroPresentation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mComboZeroPresentation.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.mComboZeroPresentation.Location = new System.Drawing.Point(0, 0);
			this.mComboZeroPresentation.MaxDropDownItems = 100;
			this.mComboZeroPresentation.Name = "mComboZeroPresentation";
			this.mComboZeroPresentation.Property = null;
			this.mComboZeroPresentation.Size = new System.Drawing.Size(190, 21);
			this.mComboZeroPresentation.TabIndex = 0;
			this.mComboZeroPresentation.UseWaitCursorEnum = CoUseWaitCursorEnum.No;
			this.mComboZeroPresentation.SelectedIndexChanged += new System.EventHandler(this.mZeroPresentation_SelectedIndexChanged);
			// 
			// mLabelSignPresentation
			// 
			this.mLabelSignPresentation.AutoSize = true;
			this.mLabelSignPresentation.ImageListKey = "";
			this.mLabelSignPresentation.Location = new System.Drawing.Point(4, 1);
			this.mLabelSignPresentation.Name = "mLabelSignPresentation";
			this.mLabelSignPresentation.Size = new System.Drawing.Size(137, 13);
			this.mLabelSignPresentation.TabIndex = 0;
			this.mLabelSignPresentation.Text = "Display of Negative Values:";
			this.mLabelSignPresentation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mLabelSignPresentation.TextKey = "lbl.MeasureDisplayNegative";
			// 
			// mLabelZeroPresentation
			// 
			this.mLabelZeroPresentation.AutoSize = true;
			this.mLabelZeroPresentation.ImageListKey = "";
			this.mLabelZeroPresentation.Location = new System.Drawing.Point(4, 41);
			this.mLabelZeroPresentation.Name = "mLabelZeroPresentation";
			this.mLabelZeroPresentation.Size = new System.Drawing.Size(83, 13);
			this.mLabelZeroPresentation.TabIndex = 2;
			this.mLabelZeroPresentation.Text = "Display Zero as:";
			this.mLabelZeroPresentation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mLabelZeroPresentation.TextKey = "lbl.MeasureDisplayZero";
			// 
			// mTextBoxZeroPresentation
			// 
			this.mTextBoxZeroPresentation.BorderColor = System.Drawing.Color.Empty;
			this.mTextBoxZeroPresentation.Dock = System.Windows.Forms.DockStyle.Right;
			this.mTextBoxZeroPresentation.Location = new System.Drawing.Point(196, 0);
			this.mTextBoxZeroPresentation.Name = "mTextBoxZeroPresentation";
			this.mTextBoxZeroPresentation.Size = new System.Drawing.Size(103, 20);
			this.mTextBoxZeroPresentation.TabIndex = 2;
			this.mTextBoxZeroPresentation.TextKey = "";
			// 
			// mPanelZeroPresentation
			// 
			this.mPanelZeroPresentation.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.mPanelZeroPresentation.Controls.Add(this.mComboZeroPresentation);
			this.mPanelZeroPresentation.Controls.Add(this.mPanelSpacer);
			this.mPanelZeroPresentation.Controls.Add(this.mTextBoxZeroPresentation);
			this.mPanelZeroPresentation.Location = new System.Drawing.Point(7, 57);
			this.mPanelZeroPresentation.Name = "mPanelZeroPresentation";
			this.mPanelZeroPresentation.Size = new System.Drawing.Size(299, 21);
			this.mPanelZeroPresentation.TabIndex = 3;
			// 
			// mPanelSpacer
			// 
			this.mPanelSpacer.BackColor = System.Drawing.SystemColors.Control;
			this.mPanelSpacer.Dock = System.Windows.Forms.DockStyle.Right;
			this.mPanelSpacer.Location = new System.Drawing.Point(190, 0);
			this.mPanelSpacer.Name = "mPanelSpacer";
			this.mPanelSpacer.Size = new System.Drawing.Size(6, 21);
			this.mPanelSpacer.TabIndex = 1;
			// 
			// CnMeasureDisplayDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.mComboSignPresentation);
			this.Controls.Add(this.mPanelZeroPresentation);
			this.Controls.Add(this.mLabelZeroPresentation);
			this.Controls.Add(this.mLabelSignPresentation);
			this.Controls.Add(this.mOkButton);
			this.Controls.Add(this.mCancelButton);
			this.Name = "CnMeasureDisplayDialog";
			this.Size = new System.Drawing.Size(309, 120);
			((ISupportInitialize)(this.mComboSignPresentation)).EndInit();
			((ISupportInitialize)(this.mComboZeroPresentation)).EndInit();
			this.mPanelZeroPresentation.ResumeLayout(false);
			this.mPanelZeroPresentation.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Null until OKHandler runs, and still null after it if nothing was selected.
		/// </summary>
		public SignPresentation SignPresentation
		{
			get
			{
				return mSignPresentation;
			}
		}

		public ZeroPresentation ZeroPresentation
		{
			get
			{
				return mZeroPresentation;
			}
		}

		public string ZeroPresentationCustomString
		{
			get
			{
				return mZeroPresentationCustomString;
			}
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			// When a processor is present, the result goes through the DialogResult command
			// instead of calling CancelHandler directly.
			if (ControlCommandProcessor != null)
			{
				CoCommandDialogResultParameters lCommandParameters = new CoCommandDialogResultParameters(DialogResult.Cancel);
				CoCommandBase lCommand = this.ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
				if (lCommand != null)
				{
					ControlCommandProcessor.DoExecuteCommand(lCommand, lCommandParameters);
				}
			}
			else
			{
				CancelHandler();
			}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			if (ControlCommandProcessor != null)
			{
				CoCommandDialogResultParameters lCommandParameters = new CoCommandDialogResultParameters(DialogResult.OK);
				CoCommandBase lCommand = this.ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
				if (lCommand != null)
				{
					ControlCommandProcessor.DoExecuteCommand(lCommand, lCommandParameters);
				}
			}
			else
			{
				OKHandler();
			}
		}

		private void mZeroPresentation_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The cast plus the wrapper's Equals compare the held value with CUSTOM_STRING.
			if (((CrZeroPresentation)mComboZeroPresentation.SelectedItem).Equals(ZeroPresentation.CUSTOM_STRING))
			{
				mTextBoxZeroPresentation.Enabled = true;
			}
			else
			{
				// Leaving the custom choice empties the box, so OKHandler then reads "" for the
				// custom string.
				mTextBoxZeroPresentation.Text = "";
				mTextBoxZeroPresentation.Enabled = false;
			}
		}

		#region ICnCommandEnabledDialog Members

		public void OKHandler()
		{
			// Both fields are reset first so that an empty list yields null rather than a value
			// left over from an earlier OK.
			mSignPresentation = null;
			mZeroPresentation = null;

			CrSignPresentation lSignPresentation = mComboSignPresentation.SelectedItem as CrSignPresentation;
			if (lSignPresentation != null)
			{
				mSignPresentation = lSignPresentation.SignPresentation;
			}

			CrZeroPresentation lZeroPresentation = mComboZeroPresentation.SelectedItem as CrZeroPresentation;
			if (lZeroPresentation != null)
			{
				mZeroPresentation = lZeroPresentation.ZeroPresentation;
			}

			// This is taken as-is from the box, whatever presentation is selected.
			mZeroPresentationCustomString = mTextBoxZeroPresentation.Text;

			// The result is set before Close so that it is in place when the dialog closes.
			this.FormDialogResult = DialogResult.OK;
			this.Close();
		}

		public void CancelHandler()
		{
			this.FormDialogResult = DialogResult.Cancel;
			this.Close();
		}

		#endregion

		#region ICnCommandEnabledControl Members

		/// <summary>
		/// Fixed name this control reports to the command infrastructure.
		/// </summary>
		public string CommandProcessorName
		{
			get
			{
				return "MeasureDisplayDialog"; 
			}
		}

		/// <summary>
		/// These command notification handlers are empty, so the dialog does nothing on these
		/// events.
		/// </summary>
		public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
		{
		}

		public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
		{
		}

		public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
		{
		}

		public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
		{
		}

		#endregion

		/// <summary>
		/// Combo box item that shows a sign presentation as a short pattern and compares equal to
		/// the value it wraps.
		/// </summary>
		private class CrSignPresentation
		{
			private SignPresentation mSignPresentation;

			public CrSignPresentation(SignPresentation iSignPresentation)
			{
				mSignPresentation = iSignPresentation;
			}

			public SignPresentation SignPresentation
			{
				get
				{
					return mSignPresentation;
				}
			}

			public override string ToString()
			{
				string lResult = "";
				// For example, AFTER_NUMBER shows as "X -" and BRACKETS as "(X)"; any other value
				// shows an empty string.
				if (mSignPresentation.Equals(SignPresentation.AFTER_NUMBER))
				{
					lResult = "X -";
				}
				else if (mSignPresentation.Equals(SignPresentation.BEFORE_NUMBER))
				{
					lResult = "- X";
				}
				else if (mSignPresentation.Equals(SignPresentation.BRACKETS))
				{
					lResult = "(X)";
				}
				return lResult;
			}

			public override bool Equals(object obj)
			{
				// Reference equality is checked first; otherwise the held value's Equals decides,
				// so wrapper.Equals(rawValue) can be true.
				bool lResult = base.Equals(obj);

				if (!lResult)
				{
					if (mSignPresentation != null)
					{
						lResult = mSignPresentation.Equals(obj);
					}
				}
				return lResult;
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
		}

		/// <summary>
		/// Combo box item that shows a zero presentation as localized text and compares equal to
		/// the value it wraps.
		/// </summary>
		private class CrZeroPresentation
		{
			private ZeroPresentation mZeroPresentation;

			public CrZeroPresentation(ZeroPresentation iZeroPresentation)
			{
				mZeroPresentation = iZeroPresentation;
			}

			public ZeroPresentation ZeroPresentation
			{
				get
				{
					return mZeroPresentation;
				}
			}

			public override string ToString()
			{
				string lResult = "";

				// The checks are independent ifs, but each value matches at most one of them; an
				// unknown value gives "".
				if (mZeroPresentation.Equals(ZeroPresentation.NORMAL))
				{
					lResult = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZeroNormal", "With Currency / Unit");
				}
				if (mZeroPresentation.Equals(ZeroPresentation.NO_CURRENCIES_UNITS))
				{
					lResult = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZeroNoUnits", "Without Currency / Unit");
				}
				if (mZeroPresentation.Equals(ZeroPresentation.EMPTY_STRING))
				{
					lResult = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZeroEmpty", "Empty Cell");
				}
				if (mZeroPresentation.Equals(ZeroPresentation.CUSTOM_STRING))
				{
					lResult = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZeroUser", "User Defined");
				}
				return lResult;
			}

			/// <summary>
			/// Same rule as in CrSignPresentation: reference equality first, then the held value's
			/// Equals.
			/// </summary>
			public override bool Equals(object obj)
			{
				bool lResult = base.Equals(obj);

				if (!lResult)
				{
					if (mZeroPresentation != null)
					{
						lResult = mZeroPresentation.Equals(obj);
					}
				}
				return lResult;
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
		}
	}
}
