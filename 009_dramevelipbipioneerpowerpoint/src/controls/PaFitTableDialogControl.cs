/*
 * A modal WinForms dialog that lets the user either abbreviate a table on its slide or split it
 * across slides, choose how many data rows each table keeps, and choose whether slides whose
 * tables are removed get deleted. Init clamps the configured default row count into the range from
 * 1 to the caller's maximum and picks a radio button from whether the table is already split.
 * Every radio or row-count change re-reads the controls through GetUserSelection and rebuilds a
 * preview sentence in CreateDynamicText. On OK with a command processor attached, the choice is
 * recorded by executing a clone of the nested state command and then the shared dialog-result
 * command. CommandDeserializedHandler writes a deserialized state command back into the same
 * fields that the public properties expose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.powerpoint.utils;

namespace dramevel.ip.bi.pioneer.powerpoint.controls
{
	public class PaFitTableDialogControl : CnBaseDialog, ICnCommandEnabledDialog
	{
		#region ICommandEnabledControl implementation

		/// <summary>
		/// The OK handler uses this constant as the lookup key for GetCommandClone, so it must stay
		/// equal to the nested command's mCommandName, under which the command is registered.
		/// </summary>
		private const string cPaCommandSetTableDialogState = "PaSetTableDialogState";

		public string CommandProcessorName
		{
			get { return "PaFitTableDialogControl"; }
		}

		public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
		{
		}

		/// <summary>
		/// Only a PaCommandSetFitTableState is copied, into the fields behind the public
		/// properties; other commands are ignored, and the on-screen controls are not updated.
		/// </summary>
		public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
		{
			var command = iEventArgs.Command as PaCommandSetFitTableState;
			if (command != null)
			{
				mLinesOfData = command.MaxRows;
				mInsertTableType = command.InsertTableType;
				mDeleteSlides = command.DeleteSlides;
			}
		}

		public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
		{
		}

		/// <summary>
		/// Serializable carrier for the dialog's three choices: ExecuteCommand changes nothing and
		/// returns true only when a command context is present.
		/// </summary>
		[Serializable]
		class PaCommandSetFitTableState : CoCommandBase
		{
			public PaCommandSetFitTableState(CoCommandProcessor iCommandProcessor)
				: base(iCommandProcessor)
			{
			}

			private PaConstants.PaInsertTableType mInsertTableType;

			public PaConstants.PaInsertTableType InsertTableType
			{
				get { return mInsertTableType; }
				set { mInsertTableType = value; }
			}

			private int mMaxRows;

			public int MaxRows
			{
				get { return mMaxRows; }
				set { mMaxRows = value; }
			}

			private bool mDeleteSlides;

			public bool DeleteSlides
			{
				get { return mDeleteSlides; }
				set { mDeleteSlides = value; }
			}

			private string mCommandName = "PaSetTableDialogState";

			protected override void Init()
			{
				Init(mCommandName, -1, cPaCommandSetTableDialogState);
			}

			protected override void Init(string iName, int iIconId, string iText)
			{
				base.Init(iName, iIconId, iText);
				Visible = true;
				IsUndoable = false;
				IsChanging = true;
				IsContextDependent = false;
			}

			protected override bool ExecuteCommand()
			{
				return CommandContext != null;
			}
		}

		/// <summary>
		/// Registers one instance under its name only when the processor has none yet, so repeated
		/// calls add no duplicates.
		/// </summary>
		public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
		{
			PaCommandSetFitTableState deleteCommand = new PaCommandSetFitTableState(commandProcessor);
			if (commandProcessor.GetCommand(deleteCommand.Name) == null)
			{
				commandProcessor.AddCommand(deleteCommand);
			}
		}
		#endregion

		/// <summary>
		/// iMaxLines becomes the row spinner's maximum and caps the default. When
		/// iCancelButtonDisabled is true, Cancel and the delete-slides box are disabled, and the
		/// FormClosing handler refuses every close whose result is not OK.
		/// </summary>
		public PaFitTableDialogControl(PaConstants.TableItemInfo iTableItemInfo, int iMaxLines, bool iCancelButtonDisabled)
		{
			mTableItemInfo = iTableItemInfo;
			mMaxLines = iMaxLines;
			mCancelButtonDisabled = iCancelButtonDisabled;

			InitializeComponent();

			// add a call back to the part of CnNumericUpDown to realize the changing the forecolor on every xaml
			((TextBox)mCnNumericUpDownDataLines.Controls[1]).TextChanged += new EventHandler(FixNumericUpDownPresentation);

			// Runs after InitializeComponent, because it writes to the designer-created controls.
			Init();

			if (mCancelButtonDisabled)
			{
				mCancelButton.Enabled = false;
				mCnCheckBoxDeleteSlides.Enabled = false;
			}
		}

		public PaConstants.PaInsertTableType InsertTableType
		{
			get { return mInsertTableType; }
		}

		public int LinesOfData
		{
			get { return mLinesOfData; }
		}

		public bool DeleteSlides
		{
			get { return mDeleteSlides; }
		}

		/// <summary>
		/// Reports the exception through the session messenger, then ends the dialog with Abort;
		/// when cancel is disabled, the FormClosing handler cancels this close because the result
		/// is not OK.
		/// </summary>
		protected override void ProcessUnhandledException(Exception exception)
		{
			CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, exception));

			CnSession.Instance.MessageUi.Show();

			DialogResult = DialogResult.Abort;
			Close();
		}

		private void Init()
		{
			this.mLinesOfData = 0;

			PaGridConfiguration gridConfiguration = new PaGridConfiguration();

			// Example: a configured 500 with iMaxLines 200 gives 200, and a configured 0 gives 1,
			// so the default always lies between 1 and the maximum whenever iMaxLines is at least
			// 1.
			this.mDefaultLines = this.mLinesOfData = gridConfiguration.LinesOfData.Value;
			if (this.mLinesOfData > mMaxLines)
			{
				this.mDefaultLines = this.mLinesOfData = mMaxLines;
			}
			if (this.mLinesOfData < 1)
				this.mDefaultLines = this.mLinesOfData = 1;

			// avoid the display of {TrimmedString}
			if (this.mTableItemInfo.slideIndices.Length < 1)
			{
				this.mCnTextBoxDynInfo.Text = "";
			}
			else
			{
				// The split/cut preview needs the table's existing slides, so it is built only
				// when slideIndices is non-empty.
				CreateDynamicText();
			}

			// set the texts for controls
			this.mCnLabelMaxRows.Text = CoLanguageOptions.GetLocalizedText("lbl.splitTable.MaxRows", "Maximum number of data rows");
			this.mCnRadioButtonSplit.Text = CoLanguageOptions.GetLocalizedText("rbt.splitTable.splitUser", "Split table across multiple slides");
			this.mCnRadioButtonCut.Text = CoLanguageOptions.GetLocalizedText("rbt.splitTable.cutUser", "Abbreviate table on this slide");


			// Minimum and Maximum are set before Value so that the assignment stays in range;
			// NumericUpDown's default Maximum of 100 would otherwise reject larger defaults.
			mCnNumericUpDownDataLines.Minimum = 1;
			mCnNumericUpDownDataLines.Maximum = mMaxLines;
			mCnNumericUpDownDataLines.Value = mDefaultLines;

			// The designer already checks Cut, so setting Checked to true again raises no
			// CheckedChanged; each handler is therefore called directly to set the checkbox state
			// and the preview.
			if (this.mTableItemInfo.isSplitted)
			{
				this.mCnRadioButtonSplit.Checked = true;
				this.mCnRadioButtonSplit_CheckedChanged(null, null);
			}
			else
			{
				this.mCnRadioButtonCut.Checked = true;
				this.mCnRadioButtonCut_CheckedChanged(null, null);
			}
			InitializeCommandInfrastructure();
		}

		#region Event Handling

		/// <summary>
		/// Reads the controls into the fields first, so that both the recorded command and the
		/// public properties see the final choice; without a command processor, it falls back to
		/// CallOkHandler.
		/// </summary>
		private void mOkButton_Click(object sender, EventArgs e)
		{
			try
			{
				CnSession.Instance.CallbackStart();
				GetUserSelection();

				if (ControlCommandProcessor != null)
				{
					var restoreCommand = ControlCommandProcessor.GetCommandClone(cPaCommandSetTableDialogState) as PaCommandSetFitTableState;
					if (restoreCommand != null)
					{
						restoreCommand.InsertTableType = mInsertTableType;
						restoreCommand.MaxRows = mLinesOfData;
						restoreCommand.DeleteSlides = mDeleteSlides;

						ControlCommandProcessor.DoExecuteCommand(restoreCommand);
					}

					var resultProperties = new CoCommandDialogResultParameters(DialogResult.OK);
					var dialogResultCommand = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
					if (dialogResultCommand != null)
					{
						ControlCommandProcessor.DoExecuteCommand(dialogResultCommand, resultProperties);
					}

				}
				else
				{
					CallOkHandler();
				}
			}
			catch (Exception ex)
			{
				ProcessUnhandledException(ex);
			}
			finally
			{
				// Paired with CallbackStart in every path, including after an exception.
				CnSession.Instance.CallBackCount--;
			}
		}

		/// <summary>
		/// Mirrors the OK path but records no state command.
		/// </summary>
		private void mCancelButton_Click(object sender, EventArgs e)
		{
			try
			{
				CnSession.Instance.CallbackStart();

				if (ControlCommandProcessor != null)
				{
					var resultProperties = new CoCommandDialogResultParameters(DialogResult.Cancel);
					var dialogResultCommand = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
					if (dialogResultCommand != null)
					{
						ControlCommandProcessor.DoExecuteCommand(dialogResultCommand, resultProperties);
					}
				}
				else
				{
					CallCancelHandler();
				}
			}
			catch (Exception ex)
			{
				ProcessUnhandledException(ex);
			}
			finally
			{
				CnSession.Instance.CallBackCount--;
			}
		}
		#endregion

		#region Private member functions

		/// <summary>
		/// Chooses a localization key, an English fallback and up to four format arguments from the
		/// chosen mode and the table's current state, then writes the localized sentence into the
		/// read-only info box. An empty sentence means nothing would change.
		/// </summary>
		private void CreateDynamicText()
		{
			string textKey = "";
			string baseText = "";
			object param1 = null, param2 = null, param3 = null, param4 = null;

			GetUserSelection();
			// Re-enabled on every rebuild; only the split-after-trim case turns it off again.
			mOkButton.Enabled = true; // default behaviour

			if (this.mTableItemInfo.slideIndices.Length < 1)
			{
				switch (this.mInsertTableType)
				{
					case PaConstants.PaInsertTableType.splitData:
						{
							textKey = "lbl.splitTable.InitSplit";
							baseText = "This will add {0} slides and {1} tables, each having {2} data rows";

							// Example: 25 rows with 1 fixed row at 10 rows per table gives ceil(24
							// / 10) = 3 tables, so 2 added slides. The spinner minimum of 1 keeps
							// the divisor non-zero.
							int tableCount = (int)Math.Ceiling((double)(mTableItemInfo.rowsCount - mTableItemInfo.fixedRowsCount) / (double)mLinesOfData);
							param1 = tableCount - 1;
							param2 = tableCount;
							param3 = mLinesOfData;
							break;
						}
					case PaConstants.PaInsertTableType.cutData:
						{
							textKey = "lbl.splitTable.InitCut";
							baseText = "This will add a table with {0} visible data rows on the current slide";
							param1 = mLinesOfData;
							break;
						}
					default:
						{
							this.mCnTextBoxDynInfo.Text = "";
							return;
						}
				}
			}
			else
			{
				switch (this.mInsertTableType)
				{
					case PaConstants.PaInsertTableType.splitData:
						{
							if (mTableItemInfo.isSplitted)
							{
								// The split layout already uses this row count, so there is no
								// change to describe.
								if (mLinesOfData == mTableItemInfo.linesOfData)
								{
									this.mCnTextBoxDynInfo.Text = "";
									return;
								}
								else if (mLinesOfData > mTableItemInfo.linesOfData)
								{
									textKey = "lbl.splitTable.SplitBigger";

									baseText = "This will add {0} data rows to remaining tables, but delete the tables on the following slides: {1}";
									// Example: 31 rows with 1 fixed row, grown from 10 to 15 rows
									// per table, adds 5 rows; ceil(30 / 15) = 2 tables remain, so
									// the slide indices from position 2 onward are listed for
									// deletion.
									param1 = mLinesOfData - mTableItemInfo.linesOfData;

									var splittedTablesPerSlide =
										(int)Math.Ceiling((double)(mTableItemInfo.rowsCount - mTableItemInfo.fixedRowsCount) / (double)mLinesOfData);
									param2 = CreateDeletedTableIndices(splittedTablesPerSlide);
								}
								// A separate if rather than else-if; the three comparisons exclude
								// each other, so exactly one branch applies.
								if (mLinesOfData < mTableItemInfo.linesOfData)
								{
									textKey = "lbl.splitTable.SplitSmaller";

									baseText = "This will insert an additional {0} slides into the document, but each table will have {1} fewer data rows";

									// Example: 30 data rows on 2 slides at 15 rows each, reduced
									// to 10, needs ceil(30 / 10) = 3 tables, so 3 - 2 = 1
									// additional slide.
									param1 = (int)Math.Ceiling((double)(mTableItemInfo.rowsCount - mTableItemInfo.fixedRowsCount) / (double)mLinesOfData) - mTableItemInfo.slideIndices.Length;

									param2 = mTableItemInfo.linesOfData - mLinesOfData;
								}
							}
							else
							{
								textKey = "lbl.splitTable.SplitAfterTrim";
								baseText = "This will insert an additional {0} slides into the document";

								// Tables needed minus the one that already exists; 0 means every
								// row fits on this slide, so OK is disabled because splitting
								// would change nothing.
								param1 = (int)Math.Ceiling((double)(mTableItemInfo.rowsCount - mTableItemInfo.fixedRowsCount) / (double)mLinesOfData) - 1;

								if ((int)param1 == 0)
								{
									mOkButton.Enabled = false;
								}
							}
							break;
						}
					// For a trimmed table, the preview compares visible row counts; for a split
					// table, abbreviating keeps only the first table and lists every later slide
					// index.
					case PaConstants.PaInsertTableType.cutData:
						{
							if (!mTableItemInfo.isSplitted)
							{
								if (mLinesOfData == mTableItemInfo.linesOfData)
								{
									this.mCnTextBoxDynInfo.Text = "";
									return;
								}
								else if (mLinesOfData > mTableItemInfo.linesOfData)
								{
									textKey = "lbl.splitTable.TrimmedBigger";
									baseText = "This adds {0} visible data rows to the table";
									param1 = mLinesOfData - mTableItemInfo.linesOfData;
								}
								if (mLinesOfData < mTableItemInfo.linesOfData)
								{
									textKey = "lbl.splitTable.TrimmedSmaller";
									baseText = "This removes {0} visible data rows from the table";
									param1 = mTableItemInfo.linesOfData - mLinesOfData;
								}
							}
							else
							{
								textKey = "lbl.splitTable.TrimAfterSplit";
								baseText = "This deletes the tables on slides: {0}";
								param1 = CreateDeletedTableIndices(1);
							}
							break;
						}
				}
			}

			// The parameters are filled from param1 upward, so the first null one gives the
			// argument count and picks the matching overload.
			if (param1 == null && param2 == null && param3 == null && param4 == null)
				this.mCnTextBoxDynInfo.Text = CoLanguageOptions.GetLocalizedText(textKey, baseText);
			else if (param2 == null)
				this.mCnTextBoxDynInfo.Text = CoLanguageOptions.GetLocalizedText(textKey, baseText, param1);
			else if (param3 == null)
				this.mCnTextBoxDynInfo.Text = CoLanguageOptions.GetLocalizedText(textKey, baseText, param1, param2);
			else if (param4 == null)
				this.mCnTextBoxDynInfo.Text = CoLanguageOptions.GetLocalizedText(textKey, baseText, param1, param2, param3);
			else
				this.mCnTextBoxDynInfo.Text = CoLanguageOptions.GetLocalizedText(textKey, baseText, param1, param2, param3, param4);
		}

		/// <summary>
		/// Joins the slide indices from position start onward into a comma-separated list, skipping
		/// -1 entries; for example, [4, 5, 6] with start 1 gives "5, 6".
		/// </summary>
		private string CreateDeletedTableIndices(int start)
		{
			string str = "";
			for (int i = start; i < mTableItemInfo.slideIndices.Length; i++)
			{
				if (mTableItemInfo.slideIndices[i] != -1)
				{
					str += mTableItemInfo.slideIndices[i];
					if (i != (mTableItemInfo.slideIndices.Length - 1))
					{
						str += ", ";
					}
				}
			}
			return (str);
		}

		/// <summary>
		/// Only the form's direct children are scanned, and the radio buttons are told apart by
		/// their designer TabIndex values 2 (cut) and 3 (split); changing those tab indices changes
		/// the mapping. The delete flag is taken only while its checkbox is enabled, and is false
		/// otherwise.
		/// </summary>
		private void GetUserSelection()
		{
			foreach (Control control in this.Controls)
			{
				if (control is CnRadioButton)
				{
					CnRadioButton rdBtn = (CnRadioButton)control;
					if (rdBtn.Checked)
					{
						switch (rdBtn.TabIndex)
						{
							case 2: mInsertTableType = PaConstants.PaInsertTableType.cutData; break;
							case 3: mInsertTableType = PaConstants.PaInsertTableType.splitData; break;
						}
					}
				}
			}

			// Validate commits typed text into Value before the value is read.
			this.mCnNumericUpDownDataLines.Validate();
			this.mLinesOfData = (int)mCnNumericUpDownDataLines.Value;

			if (mCnCheckBoxDeleteSlides.Enabled)
			{
				this.mDeleteSlides = this.mCnCheckBoxDeleteSlides.Checked;
			}
			else
			{
				this.mDeleteSlides = false;
			}
		}

		/// <summary>
		/// Setting DialogResult on a modally shown form closes it.
		/// </summary>
		public void OKHandler()
		{
			DialogResult = DialogResult.OK;
		}

		public void CancelHandler()
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Deleting slides only makes sense when the table is already split, so the checkbox
		/// follows isSplitted before the preview is rebuilt.
		/// </summary>
		private void mCnRadioButtonCut_CheckedChanged(object sender, EventArgs e)
		{
			CnSession.Instance.DoControlUserAction(this,
				() =>
				{
					CnSession.Instance.MessageUi.ClearMessages();

					if (!mTableItemInfo.isSplitted)
					{
						this.mCnCheckBoxDeleteSlides.Enabled = false;
					}
					else
					{
						this.mCnCheckBoxDeleteSlides.Enabled = true;
					}

					this.CreateDynamicText();
				});
		}

		/// <summary>
		/// Same logic as the Cut handler; switching buttons unchecks the other one, so both
		/// handlers usually run.
		/// </summary>
		private void mCnRadioButtonSplit_CheckedChanged(object sender, EventArgs e)
		{
			CnSession.Instance.DoControlUserAction(this,
				() =>
				{
					CnSession.Instance.MessageUi.ClearMessages();

					if (!mTableItemInfo.isSplitted)
					{
						this.mCnCheckBoxDeleteSlides.Enabled = false;
					}
					else
					{
						this.mCnCheckBoxDeleteSlides.Enabled = true;
					}

					this.CreateDynamicText();
				});
		}

		private void mCnNumericUpDownDataLines_ValueChanged(object sender, EventArgs e)
		{
			CnSession.Instance.DoControlUserAction(this, () =>
			{
				CnSession.Instance.MessageUi.ClearMessages();
				this.CreateDynamicText();
			});
		}

		/// <summary>
		/// With cancel disabled, the title-bar close box and Escape cannot dismiss the dialog; only
		/// an OK result may close it.
		/// </summary>
		private void PaSplitTableDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult != DialogResult.OK && mCancelButtonDisabled)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Hooked in the constructor to the spinner's inner TextBox, whose own text changes raise
		/// this.
		/// </summary>
		private void FixNumericUpDownPresentation(object sender, EventArgs e)
		{
			CnSession.Instance.DoControlUserAction(this, () =>
			{
				CnSession.Instance.MessageUi.ClearMessages();

				// fix the redundant forecolor
				// get the numericupdown - control, which is the parent of the TextBox
				var updown = (CnNumericUpDown)((TextBox)sender).Parent;
				// get the textbox, which is always on index 1
				var textbox = (TextBox)updown.Controls[1];
				// if the text is empty, but the value not, set the text from the numeric-value
				if (textbox.Text == "")
				{
					// this will also set the forecolor
					textbox.Text = updown.Value.ToString();
				}
			});

		}

		/// <summary>
		/// Keystrokes refresh the preview as digits are typed, not only when the spinner commits
		/// its value.
		/// </summary>
		private void mCnNumericUpDownDataLines_KeyUp(object sender, KeyEventArgs e)
		{
			// use the same function
			mCnNumericUpDownDataLines_ValueChanged(sender, e);
		}

		private void PaFitTableDialogControl_Shown(object sender, EventArgs e)
		{
			// bring the form always to the front on showing
			BringToFront();
			Activate();
		}
		#endregion

		/// <summary>
		/// Current row count per table; kept in sync from the spinner by GetUserSelection and also
		/// set by CommandDeserializedHandler.
		/// </summary>
		private int mLinesOfData;
		private int mDefaultLines;
		/// <summary>
		/// Caller-supplied upper bound for the spinner and the default.
		/// </summary>
		private int mMaxLines;
		private PaConstants.PaInsertTableType mInsertTableType;
		private bool mCancelButtonDisabled;
		private bool mDeleteSlides;

		/// <summary>
		/// Caller-supplied table state (split flag, current rows per table, total and fixed row
		/// counts, slide indices) that drives every preview case.
		/// </summary>
		[NonSerialized]
		private PaConstants.TableItemInfo mTableItemInfo;

		#region Designer
		private IContainer components;
		private CnButton mCancelButton;
		private CnButton mOkButton;
		private CnRadioButton mCnRadioButtonCut;
		private CnNumericUpDown mCnNumericUpDownDataLines;
		private CnRadioButton mCnRadioButtonSplit;
		private CnCheckBox mCnCheckBoxDeleteSlides;
		private CnTextBox mCnTextBoxDynInfo;
		private CnLabel mCnLabelMaxRows;
		private TableLayoutPanel tableLayoutPanel1;


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The tab indices of the two radio buttons are read by GetUserSelection, and the info
		/// box's design-time text is always replaced in Init.
		/// </summary>
		private void InitializeComponent()
		{
			this.mCancelButton = new CnButton();
			this.mOkButton = new CnButton();
			this.mCnRadioButtonCut = new CnRadioButton();
			this.mCnNumericUpDownDataLines = new CnNumericUpDown();
			this.mCnRadioButtonSplit = new CnRadioButton();
			this.mCnCheckBoxDeleteSlides = new CnCheckBox();
			this.mCnTextBoxDynInfo = new CnTextBox();
			this.mCnLabelMaxRows = new CnLabel();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.mCnNumericUpDownDataLines)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mCancelButton
			// 
			this.mCancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.mCancelButton.BorderColor = Color.Empty;
			this.mCancelButton.DialogResult = DialogResult.Cancel;
			this.mCancelButton.ImageListKey = "";
			this.mCancelButton.Location = new Point(361, 190);
			this.mCancelButton.Name = "mCancelButton";
			this.mCancelButton.Size = new Size(75, 23);
			this.mCancelButton.TabIndex = 6;
			this.mCancelButton.Text = "Cancel";
			this.mCancelButton.TextKey = "btn.Cancel";
			this.mCancelButton.UseVisualStyleBackColor = true;
			this.mCancelButton.Click += mCancelButton_Click;
			// 
			// mOkButton
			// 
			this.mOkButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.mOkButton.BorderColor = Color.Empty;
			this.mOkButton.DialogResult = DialogResult.OK;
			this.mOkButton.ImageListKey = "";
			this.mOkButton.Location = new Point(280, 190);
			this.mOkButton.Name = "mOkButton";
			this.mOkButton.Size = new Size(75, 23);
			this.mOkButton.TabIndex = 5;
			this.mOkButton.Text = "OK";
			this.mOkButton.TextKey = "btn.Ok";
			this.mOkButton.UseVisualStyleBackColor = true;
			this.mOkButton.Click += mOkButton_Click;
			// 
			// mCnRadioButtonCut
			// 
			this.mCnRadioButtonCut.AutoSize = true;
			this.mCnRadioButtonCut.Checked = true;
            this.mCnRadioButtonCut.Location = new Point(35, 42);
			this.mCnRadioButtonCut.Name = "mCnRadioButtonCut";
			this.mCnRadioButtonCut.Size = new Size(160, 17);
			this.mCnRadioButtonCut.TabIndex = 2;
			this.mCnRadioButtonCut.TabStop = true;
			this.mCnRadioButtonCut.Text = "Abbreviate table on this slide";
			this.mCnRadioButtonCut.TextKey = "rbt.splitTable.cutUser";
			this.mCnRadioButtonCut.UseVisualStyleBackColor = true;
			this.mCnRadioButtonCut.CheckedChanged += new EventHandler(this.mCnRadioButtonCut_CheckedChanged);
			// 
			// mCnNumericUpDownDataLines
			// 
			this.mCnNumericUpDownDataLines.Anchor = ((AnchorStyles)(AnchorStyles.Left));
			this.mCnNumericUpDownDataLines.Location = new Point(162, 3);
			this.mCnNumericUpDownDataLines.Name = "mCnNumericUpDownDataLines";
			this.mCnNumericUpDownDataLines.Size = new Size(60, 20);
			this.mCnNumericUpDownDataLines.TabIndex = 1;
			this.mCnNumericUpDownDataLines.ValueChanged += new EventHandler(this.mCnNumericUpDownDataLines_ValueChanged);
			this.mCnNumericUpDownDataLines.KeyUp += new KeyEventHandler(this.mCnNumericUpDownDataLines_KeyUp);
			// 
			// mCnRadioButtonSplit
			// 
			this.mCnRadioButtonSplit.AutoSize = true;
            this.mCnRadioButtonSplit.Location = new Point(35, 65);
			this.mCnRadioButtonSplit.Name = "mCnRadioButtonSplit";
			this.mCnRadioButtonSplit.Size = new Size(172, 17);
			this.mCnRadioButtonSplit.TabIndex = 3;
			this.mCnRadioButtonSplit.TabStop = true;
			this.mCnRadioButtonSplit.Text = "Split table across multiple slides";
			this.mCnRadioButtonSplit.TextKey = "rbt.splitTable.splitUser";
			this.mCnRadioButtonSplit.UseVisualStyleBackColor = true;
			this.mCnRadioButtonSplit.CheckedChanged += new EventHandler(this.mCnRadioButtonSplit_CheckedChanged);
			// 
			// mCnCheckBoxDeleteSlides
			// 
			this.mCnCheckBoxDeleteSlides.AutoSize = true;
            this.mCnCheckBoxDeleteSlides.Location = new Point(16, 105);
			this.mCnCheckBoxDeleteSlides.Name = "mCnCheckBoxDeleteSlides";
			this.mCnCheckBoxDeleteSlides.Size = new Size(177, 17);
			this.mCnCheckBoxDeleteSlides.TabIndex = 4;
			this.mCnCheckBoxDeleteSlides.Text = "Delete slides with deleted tables";
			this.mCnCheckBoxDeleteSlides.TextKey = "chk.splitTable.deleteSlides";
			this.mCnCheckBoxDeleteSlides.UseVisualStyleBackColor = true;
			// 
			// mCnTextBoxDynInfo
			// 
			this.mCnTextBoxDynInfo.BorderColor = Color.Empty;
            this.mCnTextBoxDynInfo.Location = new Point(16, 128);
			this.mCnTextBoxDynInfo.Multiline = true;
			this.mCnTextBoxDynInfo.Name = "mCnTextBoxDynInfo";
			this.mCnTextBoxDynInfo.ReadOnly = true;
			this.mCnTextBoxDynInfo.ScrollBars = ScrollBars.Vertical;
			this.mCnTextBoxDynInfo.Size = new Size(420, 51);
			this.mCnTextBoxDynInfo.TabIndex = 10;
			this.mCnTextBoxDynInfo.TabStop = false;
			this.mCnTextBoxDynInfo.Text = "This adds {0} visible data rows to the table";
			this.mCnTextBoxDynInfo.TextKey = "lbl.splitTable.TrimmedBigger";
			// 
			// mCnLabelMaxRows
			// 
			this.mCnLabelMaxRows.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
			this.mCnLabelMaxRows.AutoSize = true;
			this.mCnLabelMaxRows.ImageListKey = "";
			this.mCnLabelMaxRows.Location = new Point(3, 7);
			this.mCnLabelMaxRows.Name = "mCnLabelMaxRows";
			this.mCnLabelMaxRows.Size = new Size(153, 13);
			this.mCnLabelMaxRows.TabIndex = 11;
			this.mCnLabelMaxRows.Text = "Maximum number of data rows:";
			this.mCnLabelMaxRows.TextKey = "lbl.splitTable.MaxRows";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.mCnNumericUpDownDataLines, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.mCnLabelMaxRows, 0, 0);
			this.tableLayoutPanel1.Location = new Point(9, 9);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new Size(420, 27);
			this.tableLayoutPanel1.TabIndex = 12;
			// 
			// PaFitTableDialogControl
			// 
			this.AcceptButton = this.mOkButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.mCancelButton;
			this.ClientSize = new Size(446, 217);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.mCnTextBoxDynInfo);
			this.Controls.Add(this.mCnCheckBoxDeleteSlides);
			this.Controls.Add(this.mCnRadioButtonCut);
			this.Controls.Add(this.mCnRadioButtonSplit);
			this.Controls.Add(this.mOkButton);
			this.Controls.Add(this.mCancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PaFitTableDialogControl";
			this.Text = "Fit Table";
			this.TextKey = "tit.splitTable.title";
			this.Shown += new EventHandler(this.PaFitTableDialogControl_Shown);
			this.FormClosing += new FormClosingEventHandler(this.PaSplitTableDialog_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.mCnNumericUpDownDataLines)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
