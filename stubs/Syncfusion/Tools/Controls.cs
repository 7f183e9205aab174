// Stand-in of the outside control library: its combo boxes, calendars, panels, split container and tool tips, on the Windows Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Syncfusion.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum ComboFlatStyle
    {
        Standard,
        Flat,
        Popup,
        System
    }

    /// <summary>A combo box with the library's flat style.</summary>
    public class ComboBoxAdv : ComboBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private ComboFlatStyle mFlatStyle = ComboFlatStyle.Standard;

        /// <summary>The style of the box; it sets the Windows Forms flat style it stands for.</summary>
        public new virtual ComboFlatStyle FlatStyle
        {
            get { return mFlatStyle; }
            set
            {
                mFlatStyle = value;
                base.FlatStyle = ToFlatStyle(value);
            }
        }

        internal static FlatStyle ToFlatStyle(ComboFlatStyle style)
        {
            switch (style)
            {
                case ComboFlatStyle.Flat:
                    return System.Windows.Forms.FlatStyle.Flat;
                case ComboFlatStyle.Popup:
                    return System.Windows.Forms.FlatStyle.Popup;
                case ComboFlatStyle.System:
                    return System.Windows.Forms.FlatStyle.System;
                default:
                    return System.Windows.Forms.FlatStyle.Standard;
            }
        }
    }

    /// <summary>The drop-down that shows a control under another one.</summary>
    public class PopupControlContainer : Component
    {
        private readonly ToolStripDropDown mDropDown = new ToolStripDropDown();
        private Control mPopupControl;

        public PopupControlContainer()
        {
            mDropDown.AutoClose = true;
            mDropDown.Closed += (sender, e) =>
            {
                if (CloseUp != null)
                    CloseUp(this, EventArgs.Empty);
            };
        }

        /// <summary>The control the drop-down shows.</summary>
        public Control PopupControl
        {
            get { return mPopupControl; }
            set
            {
                mPopupControl = value;
                mDropDown.Items.Clear();
                if (value != null)
                    mDropDown.Items.Add(new ToolStripControlHost(value) { AutoSize = false, Size = value.Size, Margin = Padding.Empty, Padding = Padding.Empty });
            }
        }

        public bool IsShowing { get { return mDropDown.Visible; } }

        /// <summary>Raised when the drop-down has opened.</summary>
        public event EventHandler Popup;

        /// <summary>Raised when the drop-down has closed.</summary>
        public event EventHandler CloseUp;

        public void ShowPopup(Control owner, int width)
        {
            if (mPopupControl == null)
                return;
            if (width > 0 && mDropDown.Items.Count > 0)
                mDropDown.Items[0].Size = new Size(width, mPopupControl.Height);
            mDropDown.Show(owner, new Point(0, owner.Height));
            if (Popup != null)
                Popup(this, EventArgs.Empty);
        }

        public void HidePopup()
        {
            mDropDown.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mDropDown.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A text box with a drop button whose drop-down shows a control of the caller's choice.</summary>
    public class ComboDropDown : UserControl, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private readonly TextBox mTextBox = new TextBox();
        private readonly Button mButton = new Button();
        private readonly PopupControlContainer mPopupContainer = new PopupControlContainer();
        private ComboFlatStyle mFlatStyle = ComboFlatStyle.Standard;

        public ComboDropDown()
        {
            mButton.Dock = DockStyle.Right;
            mButton.Width = SystemInformation.VerticalScrollBarWidth;
            mButton.Text = "\u25BE";
            mButton.TabStop = false;
            mButton.Click += (sender, e) => DroppedDown = !DroppedDown;
            mTextBox.Dock = DockStyle.Fill;
            mTextBox.BorderStyle = BorderStyle.None;
            mTextBox.TextChanged += (sender, e) => OnTextChanged(e);
            Controls.Add(mTextBox);
            Controls.Add(mButton);
            Height = mTextBox.PreferredHeight + 4;
        }

        /// <summary>The box the text is shown and typed in.</summary>
        public TextBox TextBox { get { return mTextBox; } }

        public PopupControlContainer PopupContainer { get { return mPopupContainer; } }

        /// <summary>The control the drop-down shows.</summary>
        public Control PopupControl
        {
            get { return mPopupContainer.PopupControl; }
            set { mPopupContainer.PopupControl = value; }
        }

        public override string Text
        {
            get { return mTextBox.Text; }
            set { mTextBox.Text = value; }
        }

        /// <summary>A drop-down list lets the text be chosen only.</summary>
        public ComboBoxStyle DropDownStyle
        {
            get { return mTextBox.ReadOnly ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
            set { mTextBox.ReadOnly = value == ComboBoxStyle.DropDownList; }
        }

        public int DropDownWidth { get; set; }

        public Office2007Theme Office2007ColorTheme { get; set; }

        public bool DroppedDown
        {
            get { return mPopupContainer.IsShowing; }
            set
            {
                if (value == DroppedDown)
                    return;
                if (value)
                    mPopupContainer.ShowPopup(this, DropDownWidth > 0 ? DropDownWidth : Width);
                else
                    mPopupContainer.HidePopup();
            }
        }

        public virtual ComboFlatStyle FlatStyle
        {
            get { return mFlatStyle; }
            set
            {
                mFlatStyle = value;
                mButton.FlatStyle = ComboBoxAdv.ToFlatStyle(value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mPopupContainer.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A button with the library's looks.</summary>
    public class ButtonAdv : Button
    {
        /// <summary>
        /// In this stub, Appearance, Office2007ColorScheme, IsBackStageButton and UseVisualStyle
        /// are only stored, and the button always draws as a plain Windows Forms button. The
        /// library's ButtonAdv paints itself in the chosen appearance and colour scheme.
        /// </summary>
        public ButtonAppearance Appearance { get; set; }

        public Size BeforeTouchSize { get; set; }

        public bool IsBackStageButton { get; set; }

        public Office2007Theme Office2007ColorScheme { get; set; }

        public bool UseVisualStyle { get; set; }
    }

    /// <summary>
    /// A month calendar: a header with the month and buttons to page, a grid of the month's days (its first control)
    /// and a today and a none button; clicking a day selects it.
    /// </summary>
    public class MonthCalendarAdv : UserControl, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private readonly Grid.GridControl mGrid = new Grid.GridControl();
        private readonly Panel mHeader = new Panel();
        private readonly Label mMonthLabel = new Label();
        private readonly Panel mBottom = new Panel();
        private readonly ButtonAdv mTodayButton = new ButtonAdv { Text = "Today" };
        private readonly ButtonAdv mNoneButton = new ButtonAdv { Text = "None" };
        private readonly List<DateTime> mSelected = new List<DateTime>();
        private CultureInfo mCulture = CultureInfo.CurrentCulture;
        private DateTime mMonth;

        public MonthCalendarAdv()
        {
            mGrid.Dock = DockStyle.Fill;
            mGrid.Properties.RowHeaders = false;
            mGrid.RowCount = 6;
            mGrid.ColCount = 7;
            mGrid.TableStyle.CellType = Grid.GridCellType.Static.ToString();
            mGrid.TableStyle.HorizontalAlignment = Grid.GridHorizontalAlignment.Center;
            mGrid.TableStyle.VerticalAlignment = Grid.GridVerticalAlignment.Middle;
            mGrid.SetColWidth(1, 7, 24);
            mGrid.MouseDown += GridMouseDown;
            mGrid.DoubleClick += (sender, e) => OnDoubleClick(e);
            Button previous = new Button { Text = "<", Dock = DockStyle.Left, Width = 24 };
            Button next = new Button { Text = ">", Dock = DockStyle.Right, Width = 24 };
            previous.Click += (sender, e) => ShowMonth(mMonth.AddMonths(-1));
            next.Click += (sender, e) => ShowMonth(mMonth.AddMonths(1));
            mMonthLabel.Dock = DockStyle.Fill;
            mMonthLabel.TextAlign = ContentAlignment.MiddleCenter;
            mHeader.Dock = DockStyle.Top;
            mHeader.Height = 24;
            mHeader.Controls.Add(mMonthLabel);
            mHeader.Controls.Add(previous);
            mHeader.Controls.Add(next);
            mTodayButton.Dock = DockStyle.Left;
            mNoneButton.Dock = DockStyle.Right;
            mTodayButton.Click += (sender, e) => Value = DateTime.Today;
            mNoneButton.Click += (sender, e) => SelectedDates = new DateTime[0];
            mBottom.Dock = DockStyle.Bottom;
            mBottom.Height = 26;
            mBottom.Controls.Add(mTodayButton);
            mBottom.Controls.Add(mNoneButton);
            Controls.Add(mGrid);
            Controls.Add(mHeader);
            Controls.Add(mBottom);
            Size = new Size(7 * 24 + 2, 6 * 17 + 17 + mHeader.Height + mBottom.Height);
            Value = DateTime.Today;
        }

        public ButtonAdv TodayButton { get { return mTodayButton; } }

        public ButtonAdv NoneButton { get { return mNoneButton; } }

        /// <summary>Raised when the selected dates change.</summary>
        public event EventHandler DateSelected;

        /// <summary>The selected date (the first of the selection); setting it selects that day alone.</summary>
        public DateTime Value
        {
            get { return mSelected.Count > 0 ? mSelected[0] : DateTime.Today; }
            set { SelectedDates = new[] { value }; }
        }

        /// <summary>The selected days, in order.</summary>
        public DateTime[] SelectedDates
        {
            get { return mSelected.ToArray(); }
            set
            {
                mSelected.Clear();
                if (value != null)
                    foreach (DateTime day in value)
                        if (!mSelected.Contains(day.Date))
                            mSelected.Add(day.Date);
                mSelected.Sort();
                ShowMonth(mSelected.Count > 0 ? mSelected[0] : (mMonth == DateTime.MinValue ? DateTime.Today : mMonth));
                if (DateSelected != null)
                    DateSelected(this, EventArgs.Empty);
            }
        }

        public bool AllowMultipleSelection { get; set; }

        /// <summary>The culture of the names of months and days and of the first day of the week.</summary>
        public CultureInfo Culture
        {
            get { return mCulture; }
            set
            {
                mCulture = value ?? CultureInfo.CurrentCulture;
                ShowMonth(mMonth);
            }
        }

        public int HeaderHeight
        {
            get { return mHeader.Height; }
            set { mHeader.Height = value; }
        }

        public int BottomHeight
        {
            get { return mBottom.Height; }
            set { mBottom.Height = value; }
        }

        /// <summary>
        /// DaysFont, WeekFont, DaysHeaderInterior, WeekInterior, BorderColor, MetroColor,
        /// Office2007Theme and the two themed switches are only stored here and never reach the day
        /// grid. Its cells keep the grid's own font and colours, apart from HighlightColor and the
        /// grey of days outside the month. The library's calendar paints its days, week row and
        /// header with these settings.
        /// </summary>
        public Font DaysFont { get; set; }

        public Font WeekFont { get; set; }

        public Font HeaderFont
        {
            get { return mMonthLabel.Font; }
            set { mMonthLabel.Font = value; }
        }

        public BrushInfo DaysHeaderInterior { get; set; }

        public BrushInfo WeekInterior { get; set; }

        public Color HeaderStartColor
        {
            get { return mHeader.BackColor; }
            set { mHeader.BackColor = value; }
        }

        public Color HighlightColor { get; set; } = SystemColors.Highlight;

        public Color BorderColor { get; set; }

        public Color MetroColor { get; set; }

        public Office2007Theme Office2007Theme { get; set; }

        public bool ThemedEnabledScrollButtons { get; set; }

        public bool ThemedEnabledGrid { get; set; }

        public bool Iso8601CalenderFormat { get; set; }

        public bool SizeToFit { get; set; }

        /// <summary>Raised when the calendar is first shown.</summary>
        public event EventHandler Load;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Load != null)
                Load(this, EventArgs.Empty);
        }

        private DayOfWeek FirstDayOfWeek { get { return mCulture.DateTimeFormat.FirstDayOfWeek; } }

        /// <summary>The day shown in a cell of the grid (row 1 to 6, column 1 to 7).</summary>
        private DateTime DayAt(int row, int col)
        {
            DateTime first = new DateTime(mMonth.Year, mMonth.Month, 1);
            int offset = ((int)first.DayOfWeek - (int)FirstDayOfWeek + 7) % 7;
            return first.AddDays((row - 1) * 7 + (col - 1) - offset);
        }

        /// <summary>Fills the grid with the days of the month of the given date.</summary>
        private void ShowMonth(DateTime month)
        {
            mMonth = new DateTime(month.Year, month.Month, 1);
            mMonthLabel.Text = mMonth.ToString("MMMM yyyy", mCulture);
            for (int col = 1; col <= 7; col++)
                mGrid[0, col].Text = mCulture.DateTimeFormat.AbbreviatedDayNames[((int)FirstDayOfWeek + col - 1) % 7];
            for (int row = 1; row <= 6; row++)
                for (int col = 1; col <= 7; col++)
                {
                    DateTime day = DayAt(row, col);
                    Grid.GridStyleInfo cell = mGrid[row, col];
                    cell.Text = day.Day.ToString(mCulture);
                    cell.Tag = day;
                    cell.TextColor = day.Month == mMonth.Month ? ForeColor : SystemColors.GrayText;
                    cell.Interior = mSelected.Contains(day) ? new BrushInfo(HighlightColor) : null;
                    if (cell.Interior == null)
                        cell.ResetValue("Interior");
                }
            mGrid.Invalidate();
        }

        private void GridMouseDown(object sender, MouseEventArgs e)
        {
            int row, col;
            if (mGrid.PointToRowCol(e.Location, out row, out col) && row > 0 && col > 0)
            {
                DateTime day = DayAt(row, col);
                if (AllowMultipleSelection && (ModifierKeys & Keys.Control) != 0)
                {
                    List<DateTime> days = new List<DateTime>(mSelected);
                    if (!days.Remove(day))
                        days.Add(day);
                    SelectedDates = days.ToArray();
                }
                else
                    Value = day;
            }
            Point location = PointToClient(mGrid.PointToScreen(e.Location));
            OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, location.X, location.Y, e.Delta));
        }
    }

    /// <summary>A date and time picker whose drop-down is a month calendar.</summary>
    public class DateTimePickerAdv : DateTimePicker, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// In this stub the calendar is created but never attached to the picker, so dropping down
        /// shows the Windows Forms picker's own calendar. The library drops this MonthCalendarAdv
        /// instead, so settings made through Calendar, NoneButtonVisible or Culture show nothing in
        /// the stub's drop-down.
        /// </summary>
        private readonly MonthCalendarAdv mCalendar = new MonthCalendarAdv();
        private CultureInfo mCulture = CultureInfo.CurrentCulture;

        public MonthCalendarAdv Calendar { get { return mCalendar; } }

        /// <summary>
        /// ShowDropButton, EnableNullKeys, EnableNullDate, DropDownImage, ClipboardFormat and
        /// BorderColor are only stored in this stub. The base DateTimePicker keeps its own drop
        /// button and always holds a date. The library's picker acts on these settings.
        /// </summary>
        public bool ShowDropButton { get; set; } = true;

        public bool NoneButtonVisible
        {
            get { return mCalendar.NoneButton.Visible; }
            set { mCalendar.NoneButton.Visible = value; }
        }

        /// <summary>The earliest date that can be picked.</summary>
        public DateTime MinValue
        {
            get { return MinDate; }
            set { MinDate = value < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : value; }
        }

        public bool EnableNullKeys { get; set; }

        public bool EnableNullDate { get; set; }

        public Image DropDownImage { get; set; }

        public CultureInfo Culture
        {
            get { return mCulture; }
            set
            {
                mCulture = value ?? CultureInfo.CurrentCulture;
                mCalendar.Culture = mCulture;
            }
        }

        public DateTimePickerFormat ClipboardFormat { get; set; }

        public Color BorderColor { get; set; }
    }

    /// <summary>A panel that shows a message.</summary>
    public class SplashPanel : Panel
    {
        public SplashPanel()
        {
            Visible = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>A split container.</summary>
    public class SplitContainerAdv : SplitContainer
    {
    }

    /// <summary>One part (header, body or footer) of a tool tip.</summary>
    public class ToolTipInfoItem
    {
        public string Text { get; set; } = "";

        public Font Font { get; set; }

        public Image Image { get; set; }

        public Color ForeColor { get; set; }
    }

    /// <summary>What a tool tip shows: a header and a body.</summary>
    public class ToolTipInfo
    {
        public ToolTipInfoItem Header { get; } = new ToolTipInfoItem();

        public ToolTipInfoItem Body { get; } = new ToolTipInfoItem();

        public int MaxWidth { get; set; }

        public Color BackColor { get; set; }

        public bool Separator { get; set; }

        /// <summary>The text of the parts, one a line.</summary>
        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            foreach (ToolTipInfoItem item in new[] { Header, Body })
            {
                if (string.IsNullOrEmpty(item.Text))
                    continue;
                if (text.Length > 0)
                    text.AppendLine();
                text.Append(item.Text);
            }
            return text.ToString();
        }
    }

    /// <summary>Tool tips with a header, body and footer, over the Windows Forms tool tip.</summary>
    public class SuperToolTip : Component
    {
        public enum Appearance
        {
            Basic,
            Office2003,
            Office2007,
            Metro
        }

        /// <summary>
        /// In this stub every tool tip is plain text shown by the Windows Forms ToolTip, built by
        /// ToolTipInfo.ToString. VisualStyle, GradientBackGround, MaxWidth, Separator and the
        /// fonts, images and colours of the items are only stored. The library draws the header and
        /// body apart, each with its own font, image and colour.
        /// </summary>
        private readonly ToolTip mToolTip = new ToolTip();
        private readonly Dictionary<Control, ToolTipInfo> mInfos = new Dictionary<Control, ToolTipInfo>();

        public SuperToolTip()
        {
        }

        public SuperToolTip(Control owner)
        {
        }

        public SuperToolTip(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public Appearance VisualStyle { get; set; }

        public bool GradientBackGround { get; set; }

        public int InitialDelay
        {
            get { return mToolTip.InitialDelay; }
            set { mToolTip.InitialDelay = value; }
        }

        public int AutoPopDelay
        {
            get { return mToolTip.AutoPopDelay; }
            set { mToolTip.AutoPopDelay = value; }
        }

        /// <summary>How long a tool tip shows, in seconds.</summary>
        public int ToolTipDuration
        {
            get { return mToolTip.AutoPopDelay / 1000; }
            set { mToolTip.AutoPopDelay = value * 1000; }
        }

        public void SetToolTip(Control control, ToolTipInfo info)
        {
            if (info == null)
                mInfos.Remove(control);
            else
                mInfos[control] = info;
            mToolTip.SetToolTip(control, info == null ? null : info.ToString());
        }

        public ToolTipInfo GetToolTip(Control control)
        {
            ToolTipInfo info;
            return mInfos.TryGetValue(control, out info) ? info : null;
        }

        /// <summary>Shows a tool tip at a point of the screen.</summary>
        public void Show(ToolTipInfo info, Point location)
        {
            Form form = Form.ActiveForm;
            if (form == null || info == null)
                return;
            mToolTip.Show(info.ToString(), form, form.PointToClient(location));
        }

        public void Show(ToolTipInfo info, Point location, int duration)
        {
            Form form = Form.ActiveForm;
            if (form == null || info == null)
                return;
            mToolTip.Show(info.ToString(), form, form.PointToClient(location), duration);
        }

        public void Hide()
        {
            foreach (Form form in Application.OpenForms)
                mToolTip.Hide(form);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>The list a multi-column combo box drops down: a grid of the items' columns.</summary>
    public class GridListControl : Control
    {
        private readonly Grid.GridControl mGrid = new Grid.GridControl();

        public GridListControl()
        {
            mGrid.Dock = DockStyle.Fill;
            Controls.Add(mGrid);
        }

        public Grid.GridControl Grid { get { return mGrid; } }

        public bool ShowColumnHeader
        {
            get { return mGrid.Properties.ColHeaders; }
            set { mGrid.Properties.ColHeaders = value; }
        }
    }

    /// <summary>A combo box whose items show in several columns.</summary>
    public class MultiColumnComboBox : ComboBoxAdv
    {
        /// <summary>
        /// In this stub this grid list is never filled or shown, and dropping down opens the base
        /// ComboBox's own single-column list. The library's MultiColumnComboBox drops this grid,
        /// which shows the items in their columns.
        /// </summary>
        private readonly GridListControl mListBox = new GridListControl();

        public GridListControl ListBox { get { return mListBox; } }

        /// <summary>Called before the list drops down.</summary>
        protected virtual void OnBeforePopup()
        {
        }

        protected override void OnDropDown(EventArgs e)
        {
            OnBeforePopup();
            base.OnDropDown(e);
        }
    }
}
