using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using DrameVel.Cof.Framework.Utilities;

using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
	/// <summary>
	/// A Combo Box with auto completion, separators, item images and command support.
	/// </summary>
	public class CnComboBox : ComboBox, ISupportInitialize, ICnCommandEnabledControl
	{
		/// <summary>
		/// Windows message.
		/// </summary>
		[NonSerialized]
		private const int WM_PAINT = 0xF;
		[NonSerialized]
		private const int WM_MOUSEFIRST = 0x200;
		[NonSerialized]
		private const int WM_MOUSELEAVE = 0x2A3;
		[NonSerialized]
		private const int WM_MOUSEHOVER = 0x2A1;

		[NonSerialized]
		private Color _flatBorderColor = Color.Empty;
		[NonSerialized]
		private Dictionary<object, Image> _imageItemMap = new Dictionary<object, Image>();
		[NonSerialized]
		private bool _adjustWidthNecessary = true;

		[NonSerialized]
		private bool _disableCommand = false;

		[NonSerialized]
		private string _defaultText = null;

		[NonSerialized]
		private Font _fontItalic = null;

		[NonSerialized]
		private IList<object> _items;

		[NonSerialized]
		private bool _autoCompleteTextBox;

		public bool AdjustWidthNecessary
		{
			set
			{
				_adjustWidthNecessary = value;
			}
		}

		/// <summary>
		/// Gets/Sets the flat border color.
		/// </summary>
		[Description("Specifies the color which the flat border should be drawn")]
		public Color FlatBorderColor
		{
			get { return _flatBorderColor; }
			set { _flatBorderColor = value; Invalidate(); }
		}

		public AutoCompleteMode AutoCompleteMode { get; set; }

		private CoCommandProcessor _controlCommandProcessor;

		public CnComboBox()
			: base()
		{
			FlatStyle = System.Windows.Forms.FlatStyle.System;
			AccessibleRole = AccessibleRole.ComboBox;
			BackColor = System.Drawing.SystemColors.Window;
			DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;

			TextUpdate += OnTextUpdate;
			DrawItem += new System.Windows.Forms.DrawItemEventHandler(ListBox_DrawItem);
		}

		/// <summary>
		/// Rebuilds the list from the full set of known items on every edit, so an item removed by
		/// an earlier filter can come back when the text changes again.
		/// </summary>
		private void OnTextUpdate(object sender, EventArgs e)
		{
			if (AutoCompleteMode == AutoCompleteMode.None)
			{
				return;
			}

			// The cache starts from the first edit and after that only grows. Items removed from
			// Items later stay in it and still match the filter.
			if (_items == null)
			{
				_items = Items.OfType<object>().ToList();
			}
			else
			{
				foreach (object item in Items)
				{
					if (!_items.Contains(item))
					{
						_items.Add(item);
					}
				}
			}

			StringComparison comparison = StringComparison.InvariantCulture;
			if (AutoCompleteMode == AutoCompleteMode.IgnoreCase)
			{
				comparison = StringComparison.InvariantCultureIgnoreCase;
			}

			// Matching uses ToString(), so items without a meaningful ToString() never match a
			// non-empty prefix.
			var newItems = _items.Where(x => x.ToString().StartsWith(Text, comparison)).ToList();

			Items.Clear();

			// Items were cleared above, so if no item matches the typed text the list stays empty.
			if (Text != string.Empty)
			{
				if (newItems.Count > 0)
				{
					Items.AddRange(newItems.ToArray());
				}
			}
			else if (Text == string.Empty)
			{
				// With empty text the whole cache is shown again, including items added since the
				// cache was created.
				Items.AddRange(_items.ToArray());
			}

			if (!DroppedDown)
			{
				// Opening the list can change the text and caret, so the caret is put back at the
				// end of the text.
				DroppedDown = true;
				SelectionStart = Text.Length;
			}
			else
			{
				// This is false after Delete or Backspace, so deleting does not select the first
				// match again and restore the text just removed.
				if (_autoCompleteTextBox)
				{
					// The typed length is taken before SelectedItem replaces the text. The rest of
					// the matched item stays selected, so typing over it replaces it. For example,
					// typing "ab" and matching "abcd" selects "cd".
					int actualDataLenth = Text.Length;
					if (newItems.Count > 0)
					{
						SelectedItem = newItems[0];
					}
					SelectionStart = actualDataLenth;
					SelectionLength = Text.Length - actualDataLenth;
				}
				else
				{
					SelectionStart = Text.Length;
					SelectionLength = 0;
				}
			}
		}

		/// <summary>
		/// Sets the height of ComboBox
		/// </summary>
		/// <param name="comboBoxDesiredHeight">Height to be set.</param>
		public void SetHeight(int comboBoxDesiredHeight)
		{
			// Passing -1 sets the height of the edit portion rather than the height of the list
			// items.
			WindowsApi.SendMessage(Handle.ToInt32(), WindowsApi.CB_SETITEMHEIGHT, -1, comboBoxDesiredHeight);
			Refresh();
		}

		/// <summary>
		/// The mouse messages are swallowed before the base control sees them. The flat border is
		/// drawn after base painting so it is not painted over.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// Returning 1 without calling the base marks these messages as handled. The base
			// control therefore never gets hover or leave from them.
			if ((m.Msg == WM_MOUSEFIRST) ||(m.Msg == WM_MOUSELEAVE) || (m.Msg == WM_MOUSEHOVER))
			{
				m.Result = new IntPtr(1);
				return;
			}
			
			base.WndProc(ref m);
			// Paint a flat border color if case it is assigned by the user on a ComboBox with dropdown or dropdownlist style.
			if /* If the user has set the FlatBorderColor property and have a ComboBox with DropDown or DropDownList stype */
				((m.Msg == WM_PAINT) && (DropDownStyle != ComboBoxStyle.Simple) && (!Focused) && (!_flatBorderColor.Equals(Color.Empty)))
			{
				/* Creating the graphics object and calling its method to draw a rectangle*/
				using (System.Drawing.Graphics flatBorderGraphics=System.Drawing.Graphics.FromHwnd(this.Handle))
				{
					using (System.Drawing.Pen flatBorderPen=new System.Drawing.Pen(this.FlatBorderColor))	
					{flatBorderGraphics.DrawRectangle(flatBorderPen, 0, 0,this.Width - 1, this.Height - 1);}
				}
				
			}
		}


		protected void ResetFlatBorderColor()
		{
			this._flatBorderColor = Color.Empty;
			this.Invalidate();
		}

		/// <summary>
		/// This records whether the next text update follows a deleting key, before TextUpdate
		/// runs.
		/// </summary>
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			base.OnPreviewKeyDown(e);
			if (AutoCompleteMode != AutoCompleteMode.None)
			{
				if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
				{
					_autoCompleteTextBox = false;
				}
				else
				{
					_autoCompleteTextBox = true;
				}
			}
		}

		/// <summary>
		/// The width is measured only when the size has changed. Code that adds items without
		/// resizing can set AdjustWidthNecessary to force a new measurement.
		/// </summary>
		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);
			if (_adjustWidthNecessary)
			{
				// Only adjust the drop down width if the size was changed since the last drop down
				AdjustDropDownWidth();
				_adjustWidthNecessary = false;
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Called when the ComboBox size was changed
			_adjustWidthNecessary = true;
		}

		/// <summary>
		/// Any key clears the grey italic placeholder before the key is processed, so the typed
		/// text replaces it.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (_defaultText != null && Font.Italic == true)
			{
				SetNormalTextRendering();
				Text = "";
			}

			if (e.KeyCode == Keys.Return)
			{
				// Return on a separator does nothing: no command is sent, the list stays open, and
				// the base key handling is skipped.
				if (SelectedItem is CnSeparator)
				{
					return;
				}

				// The selection is recorded as a command only when Return is pressed. The command
				// carries this control's Name so that a replay can find the matching control.
				if (ControlCommandProcessor != null && !_disableCommand)
				{
					CommandSelectedIndexChanged comm =
						(CommandSelectedIndexChanged)ControlCommandProcessor.GetCommand(_commandSelectedIndexChanged);
					if (comm != null)
					{
						comm.SelectedIndex = SelectedIndex;
						comm.SenderName = Name;
						ControlCommandProcessor.DoExecuteCommand(comm);
					}
				}

				DroppedDown = false;
				this.Invalidate();
				this.Refresh();
			}

			base.OnKeyDown(e);
		}

		protected override void OnClick(EventArgs e)
		{
			if (_defaultText != null && Font.Italic == true)
			{
				SetNormalTextRendering();
			}

			if (SelectedItem is CnSeparator)
			{
				return;
			}

			//control must update text in its own event handler 
			base.OnClick(e);
		}

		/// <summary>
		/// If the user leaves with empty text, or with a separator's text, the placeholder is shown
		/// again.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			DroppedDown = false;
			if (_defaultText != null)
			{
				if (Text.Length < 1 || Text.Equals(CnSeparator.AsString))
				{
					SetDefaultText(_defaultText);
				}
			}
			base.OnLeave(e);
		}

		/// <summary>
		/// A separator cannot be selected. The list stays open and SelectedIndexChanged is not
		/// raised, although SelectedIndex still points at the separator.
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (SelectedItem is CnSeparator)
			{
				DroppedDown = true;
				return;
			}
			base.OnSelectedIndexChanged(e);
		}

		/// <summary>
		/// Force a text update.
		/// </summary>
		/// <param name="fireEvent">Whether or not the SelectionChangeCommitted event should fire if the text changed.</param>
		/// <returns>Whether or not the text changed.</returns>
		public bool UpdateText(bool fireEvent)
		{
			bool textChanged = false;
			string comparisonText = Text;
			if (DropDownStyle == ComboBoxStyle.DropDownList)
			{
				Text = comparisonText;
			}
			if ((DropDownStyle == ComboBoxStyle.DropDownList) && (FindStringExact(Text) == -1))
			{
				fireEvent = false;
			}
			else if (comparisonText == Text && DropDownStyle != ComboBoxStyle.DropDownList)
			{
				fireEvent = false;
			}

			if (fireEvent && !Disposing)
			{
				OnSelectionChangeCommitted(EventArgs.Empty);
				textChanged = true;
			}

			return textChanged;
		}

		/// <summary>
		/// Owner draw for every entry. Separators are drawn as lines, and other items may have an
		/// image drawn before their text.
		/// </summary>
		private void ListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			//return if there is no item to draw
			if (e.Index < 0)
			{
				return;
			}

			//check if the passed in item is a separator
			if (Items[e.Index] is CnSeparator)
			{
				CnSeparator separator = (CnSeparator)Items[e.Index];

				e.DrawBackground();
				Graphics graphics = e.Graphics;
				int yCoordinate = e.Bounds.Location.Y;
				using (Pen pen = new Pen(separator.Color, separator.Width))
				{
					pen.DashStyle = separator.Style;
					// The line's y position comes from the item bounds, so it is drawn in the
					// middle of the separator row.
					graphics.DrawLine(pen,
									e.Bounds.Location.X + separator.BorderLeftMargin,
									yCoordinate + e.Bounds.Height / 2, //not using ItemHeight instead cause value of ItemHeight isn't consistent
									e.Bounds.Location.X + e.Bounds.Width - separator.BorderRightMargin,
									yCoordinate + e.Bounds.Height / 2);
				}

				return;
			}

			//check if the passed in item is a regular item and if so check if it is selected or
			//if there is no mouse event (hover)
			if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) &&
				((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit))
			{
				e.DrawBackground();
			}
			else if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) &&
						((e.State & DrawItemState.Focus) == DrawItemState.Focus) &&
						((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit))
			{
				e.DrawBackground();
			}
			else
			{
				// Both fills use new brushes that are never disposed. The second, opaque fill is
				// what you actually see.
				e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(0, e.BackColor.R, e.BackColor.G, e.BackColor.B)), e.Bounds);
				//background is drawn with an invisible color
				// so the text behind can be seen
				//because the Items are sometimes not continuously created (there are gaps),
				// otherwise parts of the DropDown text are hidden
				e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, e.BackColor.R, e.BackColor.G, e.BackColor.B)), e.Bounds);
			}

			using (SolidBrush brush = new SolidBrush(System.Drawing.SystemColors.WindowText))
			{
				RectangleF drawRectangle = e.Bounds;

				// if there is an image draw it before drawing the text
				if (_imageItemMap.ContainsKey(Items[e.Index]))
				{
					e.Graphics.DrawImage(_imageItemMap[Items[e.Index]],
										e.Bounds.X,
										e.Bounds.Y,
										ItemHeight,
										ItemHeight);

					// if the image was drawn, the rest of the item needs to be more to the right
					// otherwise the image and the text will overlap
					drawRectangle = new RectangleF(e.Bounds.X + ItemHeight,
													e.Bounds.Y,
													DropDownWidth,
													ItemHeight);
				}

				// Items are always drawn in regular style, even when the control's Font is the
				// italic placeholder font.
				using (System.Drawing.Font regularFont = new System.Drawing.Font(e.Font, FontStyle.Regular))
				{
					e.Graphics.DrawString(Items[e.Index].ToString(), regularFont, brush, drawRectangle);
				}
			}
		}

		[Serializable]
		private class CommandSelectedIndexChanged : CoCommandBase
		{
			private int mSelectedIndex = -1;
			private string mSenderName = "";

			public int SelectedIndex
			{
				get
				{
					return mSelectedIndex;
				}
				set
				{
					mSelectedIndex = value;
				}
			}


			public string SenderName
			{
				get
				{
					return mSenderName;
				}
				set
				{
					mSenderName = value;
				}
			}

			public CommandSelectedIndexChanged(CoCommandProcessor iCommandProcessor)
				: base(iCommandProcessor)
			{
			}

			protected override void Init()
			{
				base.Init(_commandSelectedIndexChanged, -1, "SelectedIndexChanged");
			}
		}


		private void SetNormalTextRendering()
		{
			Font = new Font(Font, FontStyle.Regular);
			ForeColor = SystemColors.WindowText;
		}

		public void SetImageForItem(object item, Image image)
		{
			_imageItemMap[item] = image;
		}

		/// <summary>
		/// Command to select item
		/// </summary>
		private const string _commandSelectedIndexChanged = "CnComboBox.SelectedIndexChanged";

		/// <summary>
		/// Disables the selection command
		/// </summary>
		public bool DisableCommand
		{
			get { return _disableCommand; }
			set { _disableCommand = value; }
		}

		/// <summary>
		/// The replayed selection is applied only when the sender Name matches. An index beyond the
		/// loaded items is ignored.
		/// </summary>
		public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
		{
			CommandSelectedIndexChanged comm;
			if ((comm = eventArgs.Command as CommandSelectedIndexChanged) == null)
			{
				return;
			}

			if (comm.SenderName.Equals(Name))
			{
				if (Items.Count > 0 && comm.SelectedIndex < Items.Count)
				{
					SelectedIndex = comm.SelectedIndex;
				}
			}
		}

		public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
		{
		}

		public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
		{
		}

		/// <summary>
		/// Only one command instance is registered for each processor, so several combo boxes share
		/// it. They are told apart by SenderName.
		/// </summary>
		public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
		{
			CoCommandBase command = new CommandSelectedIndexChanged(commandProcessor);
			if (commandProcessor.GetCommand(command.Name) == null)
			{
				commandProcessor.AddCommand(command);
			}
		}

		public CoCommandProcessor ControlCommandProcessor
		{
			get { return _controlCommandProcessor; }
			set { _controlCommandProcessor = value; }
		}

		public bool TraceSerializingForSelectedItemsOnly { get; set; }

		/// <summary>
		/// The italic font is created once from the font in effect at the first call. Later calls
		/// reuse it even if Font has changed since then.
		/// </summary>
		public void SetDefaultText(string text)
		{
			if (_fontItalic == null)
			{
				_fontItalic = new System.Drawing.Font(Font, System.Drawing.FontStyle.Italic);
			}

            // Setting Text first and then clearing the selection leaves the placeholder text shown
            // but not highlighted.
            _defaultText = Text = text;
			Font = _fontItalic;
			ForeColor = Color.Gray;
			SelectionStart = 0;
			SelectionLength = 0;
		}

		public void BeginInit()
		{
			SuspendLayout();
		}

		public void EndInit()
		{
			ResumeLayout();
		}

		/// <summary>
		/// The dropdown is never narrower than the control. The scrollbar width is added to each
		/// item only when the items exceed MaxDropDownItems.
		/// </summary>
		private void AdjustDropDownWidth()
		{
			// Make sure the drop down is atleast as wide as the ComboBox
			int newWidth = Width;

			// Width to add to each item if necessary (for an eventually added scrollbar)
			int scollbarWidth = Items.Count > MaxDropDownItems ? SystemInformation.VerticalScrollBarWidth : 0;

			// Find the widest item
			foreach (object item in Items)
			{
				// Use the TextRenderer to measure the width, this should be more accurate than the graphics method because it uses the appropriate format flags and DropDown text font
				int itemWidth = TextRenderer.MeasureText(item.ToString(), Font, Size, TextFormatFlags.NoPrefix).Width + scollbarWidth;

				if (newWidth < itemWidth)
				{
					// The item is wider, use its width
					newWidth = itemWidth;
				}
			}

			// Apply the width
			DropDownWidth = newWidth;
		}
	}
}
