// Stand-in of the outside control library: the grid control, its cell styles and cell types, drawn by the control itself with Windows Forms editors for its cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Grid
{
    using GridHelperClasses = Syncfusion.GridHelperClasses;

    public enum GridCellType
    {
        Static,
        TextBox,
        CheckBox,
        ComboBox,
        NumericUpDown,
        Header
    }

    public enum GridHorizontalAlignment
    {
        Left,
        Center,
        Right
    }

    public enum GridVerticalAlignment
    {
        Top,
        Middle,
        Bottom
    }

    public enum GridDropDownStyle
    {
        Editable,
        Exclusive,
        Resizable
    }

    public enum GridBorderStyle
    {
        None,
        Solid,
        Dotted,
        Dashed,
        FixedDouble
    }

    public enum GridBorderWeight
    {
        Thin,
        Medium,
        Thick
    }

    public enum GridShowCurrentCellBorder
    {
        HideAlways,
        AlwaysVisible,
        GrayWhenLostFocus
    }

    public enum GridScrollbarMode
    {
        Automatic,
        Enabled,
        Disabled,
        Shared
    }

    public enum GridScrollCurrentCellReason
    {
        None = 0,
        MoveTo = 1,
        Activate = 2,
        Any = 3
    }

    [Flags]
    public enum GridSelectionFlags
    {
        None = 0,
        Row = 1,
        Column = 2,
        Table = 4,
        Cell = 8,
        Multiple = 16,
        Shift = 32,
        Keyboard = 64,
        AlphaBlend = 128,
        Any = 255
    }

    [Flags]
    public enum GridControllerOptions
    {
        None = 0,
        ClickCells = 1,
        OleDataSource = 4,
        ResizeCells = 32,
        ExcelLikeSelectionFrame = 128,
        All = 255
    }

    public enum GridSerializeCellsBehavior
    {
        None,
        IncludeHidden,
        IncludeStoredCols
    }

    /// <summary>A line around a cell.</summary>
    public class GridBorder
    {
        public GridBorder(GridBorderStyle style)
            : this(style, SystemColors.ControlDark, GridBorderWeight.Thin)
        {
        }

        public GridBorder(GridBorderStyle style, Color color)
            : this(style, color, GridBorderWeight.Thin)
        {
        }

        public GridBorder(GridBorderStyle style, Color color, GridBorderWeight weight)
        {
            Style = style;
            Color = color;
            Weight = weight;
        }

        public GridBorderStyle Style { get; private set; }

        public Color Color { get; private set; }

        public GridBorderWeight Weight { get; private set; }

        public int Width { get { return Style == GridBorderStyle.None ? 0 : Weight == GridBorderWeight.Thick ? 3 : Weight == GridBorderWeight.Medium ? 2 : 1; } }
    }

    /// <summary>The four lines around a cell.</summary>
    public class GridBordersInfo
    {
        public GridBorder Top { get; set; }

        public GridBorder Bottom { get; set; }

        public GridBorder Left { get; set; }

        public GridBorder Right { get; set; }

        public void ResetTop()
        {
            Top = null;
        }

        public void ResetBottom()
        {
            Bottom = null;
        }

        public void ResetLeft()
        {
            Left = null;
        }

        public void ResetRight()
        {
            Right = null;
        }

        public void ResetAll()
        {
            All = null;
        }

        public GridBorder All
        {
            set
            {
                Top = value;
                Bottom = value;
                Left = value;
                Right = value;
            }
        }
    }

    /// <summary>The font of a cell, by its parts.</summary>
    public class GridFontInfo
    {
        public string Facename { get; set; }

        public float Size { get; set; }

        public bool Bold { get; set; }

        public bool Italic { get; set; }

        public bool Underline { get; set; }

        /// <summary>The font these parts make, over the given font.</summary>
        public Font GetFont(Font baseFont)
        {
            FontStyle style = baseFont.Style;
            if (Bold)
                style |= FontStyle.Bold;
            if (Italic)
                style |= FontStyle.Italic;
            if (Underline)
                style |= FontStyle.Underline;
            string name = string.IsNullOrEmpty(Facename) ? baseFont.FontFamily.Name : Facename;
            float size = Size > 0 ? Size : baseFont.Size;
            return new Font(name, size, style);
        }

        public bool IsEmpty { get { return string.IsNullOrEmpty(Facename) && Size <= 0 && !Bold && !Italic && !Underline; } }
    }

    /// <summary>The values a check box cell stores for checked and unchecked.</summary>
    public class GridCheckBoxCellInfo
    {
        public GridCheckBoxCellInfo()
            : this(bool.TrueString, bool.FalseString, "", false)
        {
        }

        public GridCheckBoxCellInfo(string checkedValue, string uncheckedValue, string indeterminateValue, bool flatLook)
        {
            CheckedValue = checkedValue;
            UncheckedValue = uncheckedValue;
            IndeterminateValue = indeterminateValue;
            FlatLook = flatLook;
        }

        public string CheckedValue { get; set; }

        public string UncheckedValue { get; set; }

        public string IndeterminateValue { get; set; }

        public bool FlatLook { get; set; }
    }

    /// <summary>The range and step of a numeric up-down cell.</summary>
    public class GridNumericUpDownCellInfo
    {
        public GridNumericUpDownCellInfo()
            : this(0, 100, 0, 1, false)
        {
        }

        public GridNumericUpDownCellInfo(int minimum, int maximum, int startValue, int step, bool wrapValue)
        {
            Minimum = minimum;
            Maximum = maximum;
            StartValue = startValue;
            Step = step;
            WrapValue = wrapValue;
        }

        public int Minimum { get; set; }

        public int Maximum { get; set; }

        public int StartValue { get; set; }

        public int Step { get; set; }

        public bool WrapValue { get; set; }
    }

    /// <summary>
    /// The style of a cell, row, column or table: only what is set here applies, the rest comes from the style
    /// below it (cell over row over column over table over the named base style).
    /// </summary>
    public class GridStyleInfo : StyleInfoBase
    {
        internal GridModel Model { get; set; }

        internal int RowIndex = -1;

        internal int ColIndex = -1;

        public GridStyleInfo()
        {
        }

        public GridModel GetGridModel()
        {
            return Model;
        }

        public object CellValue
        {
            get { return GetValue<object>("CellValue", null); }
            set
            {
                SetValue("CellValue", value);
                Changed();
            }
        }

        /// <summary>The cell's value as text.</summary>
        public string Text
        {
            get
            {
                object value = CellValue;
                return value == null ? "" : Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
            }
            set { CellValue = value; }
        }

        public Type CellValueType { get { return GetValue<Type>("CellValueType", null); } set { SetValue("CellValueType", value); } }

        /// <summary>The name of the cell type (a GridCellType name or one registered with the grid).</summary>
        public string CellType
        {
            get { return GetValue("CellType", "TextBox"); }
            set
            {
                SetValue("CellType", value);
                Changed();
            }
        }

        /// <summary>
        /// Setting this or any style property other than CellValue and CellType does not repaint
        /// the grid in this stub, unlike the library, where changing a cell's style through the
        /// grid redraws the cell.
        /// </summary>
        public object Tag { get { return GetValue<object>("Tag", null); } set { SetValue("Tag", value); } }

        /// <summary>The settings of the cell type's button.</summary>
        internal object Tag2 { get { return GetValue<object>("Tag2", null); } set { SetValue("Tag2", value); } }

        public bool Enabled { get { return GetValue("Enabled", true); } set { SetValue("Enabled", value); } }

        public bool ReadOnly { get { return GetValue("ReadOnly", false); } set { SetValue("ReadOnly", value); } }

        public StringCollection ChoiceList { get { return GetValue<StringCollection>("ChoiceList", null); } set { SetValue("ChoiceList", value); } }

        public GridDropDownStyle DropDownStyle { get { return GetValue("DropDownStyle", GridDropDownStyle.Editable); } set { SetValue("DropDownStyle", value); } }

        public GridHorizontalAlignment HorizontalAlignment { get { return GetValue("HorizontalAlignment", GridHorizontalAlignment.Left); } set { SetValue("HorizontalAlignment", value); } }

        public GridVerticalAlignment VerticalAlignment { get { return GetValue("VerticalAlignment", GridVerticalAlignment.Top); } set { SetValue("VerticalAlignment", value); } }

        public BrushInfo Interior { get { return GetValue<BrushInfo>("Interior", null); } set { SetValue("Interior", value); } }

        public Color TextColor { get { return GetValue("TextColor", Color.Empty); } set { SetValue("TextColor", value); } }

        public string BaseStyle { get { return GetValue("BaseStyle", ""); } set { SetValue("BaseStyle", value); } }

        public string Description { get { return GetValue("Description", ""); } set { SetValue("Description", value); } }

        /// <summary>The cell's background colour (its interior).</summary>
        public Color BackColor
        {
            get { return Interior != null ? Interior.BackColor : Color.Empty; }
            set { Interior = new BrushInfo(value); }
        }

        /// <summary>The list a combo box cell chooses from, with the members shown and stored.</summary>
        public object DataSource { get { return GetValue<object>("DataSource", null); } set { SetValue("DataSource", value); } }

        public string ValueMember { get { return GetValue("ValueMember", ""); } set { SetValue("ValueMember", value); } }

        public string DisplayMember { get { return GetValue("DisplayMember", ""); } set { SetValue("DisplayMember", value); } }

        /// <summary>A check box cell has a third, undetermined state.</summary>
        public bool TriState { get { return GetValue("TriState", false); } set { SetValue("TriState", value); } }

        public bool WrapText { get { return GetValue("WrapText", false); } set { SetValue("WrapText", value); } }

        /// <summary>The cell's own font settings, starting from those of the styles below it.</summary>
        public GridFontInfo Font
        {
            get
            {
                if (!HasValue("Font"))
                {
                    GridFontInfo below = GetValue<GridFontInfo>("Font", null);
                    SetValue("Font", below == null ? new GridFontInfo() : new GridFontInfo { Facename = below.Facename, Size = below.Size, Bold = below.Bold, Italic = below.Italic, Underline = below.Underline });
                }
                return GetValue<GridFontInfo>("Font", null);
            }
            set { SetValue("Font", value); }
        }

        /// <summary>The cell's own borders, starting from those of the styles below it.</summary>
        public GridBordersInfo Borders
        {
            get
            {
                if (!HasValue("Borders"))
                {
                    GridBordersInfo below = GetValue<GridBordersInfo>("Borders", null);
                    SetValue("Borders", below == null ? new GridBordersInfo() : new GridBordersInfo { Top = below.Top, Bottom = below.Bottom, Left = below.Left, Right = below.Right });
                }
                return GetValue<GridBordersInfo>("Borders", null);
            }
        }

        /// <summary>The font and borders that apply, without making the cell its own.</summary>
        internal GridFontInfo FontInEffect { get { return GetValue<GridFontInfo>("Font", null); } }

        internal GridBordersInfo BordersInEffect { get { return GetValue<GridBordersInfo>("Borders", null); } }

        public GridCheckBoxCellInfo CheckBoxOptions
        {
            get
            {
                GridCheckBoxCellInfo options = GetValue<GridCheckBoxCellInfo>("CheckBoxOptions", null);
                if (options == null)
                {
                    options = new GridCheckBoxCellInfo();
                    SetValue("CheckBoxOptions", options);
                }
                return options;
            }
            set { SetValue("CheckBoxOptions", value); }
        }

        public GridNumericUpDownCellInfo NumericUpDown
        {
            get
            {
                GridNumericUpDownCellInfo options = GetValue<GridNumericUpDownCellInfo>("NumericUpDown", null);
                if (options == null)
                {
                    options = new GridNumericUpDownCellInfo();
                    SetValue("NumericUpDown", options);
                }
                return options;
            }
            set { SetValue("NumericUpDown", value); }
        }

        /// <summary>Whether a check box cell is checked: its value is the checked value.</summary>
        internal bool IsChecked
        {
            get
            {
                object value = CellValue;
                if (value is bool)
                    return (bool)value;
                return value != null && string.Equals(Convert.ToString(value), CheckBoxOptions.CheckedValue, StringComparison.OrdinalIgnoreCase);
            }
        }

        private void Changed()
        {
            if (Model != null && Model.Grid != null)
                Model.Grid.Invalidate();
        }
    }

    /// <summary>A named style cells refer to by their BaseStyle.</summary>
    public class GridBaseStyle
    {
        public GridBaseStyle()
            : this("", false)
        {
        }

        public GridBaseStyle(string name, bool system)
        {
            Name = name;
            System = system;
            StyleInfo = new GridStyleInfo();
        }

        public string Name { get; set; }

        public bool System { get; set; }

        public GridStyleInfo StyleInfo { get; private set; }
    }

    /// <summary>The named base styles of a grid.</summary>
    public class GridBaseStylesMap : List<GridBaseStyle>
    {
        public GridBaseStyle this[string name]
        {
            get
            {
                foreach (GridBaseStyle style in this)
                    if (style.Name == name)
                        return style;
                return null;
            }
        }
    }

    /// <summary>A column width set in the designer.</summary>
    public class GridColWidth
    {
        public GridColWidth(int index, int width)
        {
            Index = index;
            Width = width;
        }

        public int Index { get; set; }

        public int Width { get; set; }
    }

    /// <summary>A row height set in the designer.</summary>
    public class GridRowHeight
    {
        public GridRowHeight(int index, int height)
        {
            Index = index;
            Height = height;
        }

        public int Index { get; set; }

        public int Height { get; set; }
    }

    /// <summary>Column widths or row heights by index, with a default for the ones not set.</summary>
    public class GridSizeCollection
    {
        private readonly Dictionary<int, int> mSizes = new Dictionary<int, int>();
        private readonly Func<int> mDefault;
        private readonly Control mGrid;

        internal GridSizeCollection(Control grid, Func<int> defaultSize)
        {
            mGrid = grid;
            mDefault = defaultSize;
        }

        public int this[int index]
        {
            get
            {
                int size;
                return mSizes.TryGetValue(index, out size) ? size : mDefault();
            }
            set
            {
                mSizes[index] = Math.Max(0, value);
                mGrid.Invalidate();
            }
        }
    }

    /// <summary>The designer's list of column widths; adding one sets the grid's width of that column.</summary>
    public class GridColWidthEntries : List<GridColWidth>
    {
        private readonly GridSizeCollection mSizes;

        internal GridColWidthEntries(GridSizeCollection sizes)
        {
            mSizes = sizes;
        }

        public new void AddRange(IEnumerable<GridColWidth> entries)
        {
            foreach (GridColWidth entry in entries)
            {
                Add(entry);
                mSizes[entry.Index] = entry.Width;
            }
        }
    }

    /// <summary>The designer's list of row heights; adding one sets the grid's height of that row.</summary>
    public class GridRowHeightEntries : List<GridRowHeight>
    {
        private readonly GridSizeCollection mSizes;

        internal GridRowHeightEntries(GridSizeCollection sizes)
        {
            mSizes = sizes;
        }

        public new void AddRange(IEnumerable<GridRowHeight> entries)
        {
            foreach (GridRowHeight entry in entries)
            {
                Add(entry);
                mSizes[entry.Index] = entry.Height;
            }
        }
    }

    /// <summary>The styles of rows or columns by index, made when first asked for.</summary>
    public class GridStylesCollection
    {
        private readonly Dictionary<int, GridStyleInfo> mStyles = new Dictionary<int, GridStyleInfo>();
        private readonly GridModel mModel;

        internal GridStylesCollection(GridModel model)
        {
            mModel = model;
        }

        public GridStyleInfo this[int index]
        {
            get
            {
                GridStyleInfo style;
                if (!mStyles.TryGetValue(index, out style))
                {
                    style = new GridStyleInfo { Model = mModel };
                    mStyles[index] = style;
                }
                return style;
            }
        }

        internal bool TryGet(int index, out GridStyleInfo style)
        {
            return mStyles.TryGetValue(index, out style);
        }

        internal void Clear()
        {
            mStyles.Clear();
        }
    }

    /// <summary>What the grid holds: its cells, their styles and sizes.</summary>
    public class GridModel
    {
        private readonly Dictionary<long, GridStyleInfo> mCells = new Dictionary<long, GridStyleInfo>();

        internal GridModel(GridControl grid)
        {
            Grid = grid;
            RowStyles = new GridStylesCollection(this);
            ColStyles = new GridStylesCollection(this);
            TableStyle = new GridStyleInfo { Model = this };
            RowHeights = new GridSizeCollection(grid, () => grid.DefaultRowHeight);
            ColWidths = new GridSizeCollection(grid, () => grid.DefaultColWidth);
            // The map starts empty in this stub, so GetBelow finds no "Standard" or "Header" style
            // until one is added, unlike the library, where a new grid already holds its system
            // base styles such as Standard, Header, Row Header and Column Header.
            BaseStylesMap = new GridBaseStylesMap();
            CellModels = new Dictionary<string, object>();
        }

        public GridControl Grid { get; private set; }

        public GridStylesCollection RowStyles { get; private set; }

        public GridStylesCollection ColStyles { get; private set; }

        public GridStyleInfo TableStyle { get; private set; }

        public GridSizeCollection RowHeights { get; private set; }

        public GridSizeCollection ColWidths { get; private set; }

        public GridBaseStylesMap BaseStylesMap { get; private set; }

        /// <summary>The cell types registered with the grid besides its own.</summary>
        public Dictionary<string, object> CellModels { get; private set; }

        /// <summary>The style of a cell: what is set on it over its row, column, the table and its base style.</summary>
        public GridStyleInfo this[int rowIndex, int colIndex]
        {
            get
            {
                long key = ((long)rowIndex << 32) | (uint)colIndex;
                GridStyleInfo style;
                if (!mCells.TryGetValue(key, out style))
                {
                    style = new GridStyleInfo { Model = this, RowIndex = rowIndex, ColIndex = colIndex };
                    mCells[key] = style;
                }
                style.BaseStyleInfo = GetBelow(rowIndex, colIndex);
                return style;
            }
        }

        private StyleInfoBase GetBelow(int rowIndex, int colIndex)
        {
            GridStyleInfo below = new GridStyleInfo { Model = this };
            GridBaseStyle header = rowIndex == 0 || colIndex == 0 ? BaseStylesMap["Header"] : null;
            GridBaseStyle standard = BaseStylesMap["Standard"];
            if (standard != null)
                below.ModifyStyle(standard.StyleInfo, StyleModifyType.Override);
            below.ModifyStyle(TableStyle, StyleModifyType.Override);
            if (header != null)
                below.ModifyStyle(header.StyleInfo, StyleModifyType.Override);
            GridStyleInfo style;
            if (ColStyles.TryGet(colIndex, out style))
                below.ModifyStyle(style, StyleModifyType.Override);
            if (RowStyles.TryGet(rowIndex, out style))
                below.ModifyStyle(style, StyleModifyType.Override);
            return below;
        }

        /// <summary>Drops the cells outside the grid's rows and columns.</summary>
        internal void Trim(int rowCount, int colCount)
        {
            List<long> outside = new List<long>();
            foreach (KeyValuePair<long, GridStyleInfo> cell in mCells)
                if (cell.Value.RowIndex > rowCount || cell.Value.ColIndex > colCount)
                    outside.Add(cell.Key);
            foreach (long key in outside)
                mCells.Remove(key);
        }
    }

    /// <summary>Options of the grid as a whole.</summary>
    public class GridModelOptions
    {
        private readonly GridControl mGrid;
        private bool mRowHeaders = true;
        private bool mColHeaders = true;

        internal GridModelOptions(GridControl grid)
        {
            mGrid = grid;
        }

        /// <summary>Whether column 0 (the row headers) shows.</summary>
        public bool RowHeaders
        {
            get { return mRowHeaders; }
            set
            {
                mRowHeaders = value;
                mGrid.Invalidate();
            }
        }

        /// <summary>Whether row 0 (the column headers) shows.</summary>
        public bool ColHeaders
        {
            get { return mColHeaders; }
            set
            {
                mColHeaders = value;
                mGrid.Invalidate();
            }
        }

        /// <summary>
        /// Only stored in this stub and never read when drawing, unlike the library, which marks
        /// the header of the current cell's column when it is set.
        /// </summary>
        public bool MarkColHeader { get; set; }

        /// <summary>The colour of the area outside the cells.</summary>
        public Color BackgroundColor
        {
            get { return mGrid.BackColor; }
            set { mGrid.BackColor = value; }
        }

        /// <summary>
        /// CenterHorizontal and CenterVertical are only stored here, and the cells are always laid
        /// out from the top left corner of the client area, unlike the library, which centres the
        /// cells in the client area when these are set.
        /// </summary>
        public bool CenterHorizontal { get; set; }

        public bool CenterVertical { get; set; }

        public bool DisplayHorizontalLines { get; set; } = true;

        public bool DisplayVerticalLines { get; set; } = true;
    }

    /// <summary>What draws and edits the current cell.</summary>
    public class GridCellRendererBase
    {
        private readonly GridCurrentCell mCell;

        internal GridCellRendererBase(GridCurrentCell cell)
        {
            mCell = cell;
        }

        /// <summary>The style of the current cell.</summary>
        public GridStyleInfo StyleInfo { get { return mCell.Grid[mCell.RowIndex, mCell.ColIndex]; } }

        /// <summary>The value being edited, or the cell's value when it is not being edited.</summary>
        public object GetCellValue()
        {
            Control editor = mCell.Grid.Editor;
            if (editor != null && mCell.IsEditing)
                return editor.Text;
            return StyleInfo.CellValue;
        }

        public Control Control { get { return mCell.Grid.Editor; } }

        /// <summary>The text being edited, or the cell's text when it is not being edited.</summary>
        public string ControlText
        {
            get
            {
                Control editor = mCell.Grid.Editor;
                return editor != null && mCell.IsEditing ? editor.Text : StyleInfo.Text;
            }
        }
    }

    /// <summary>The cell that has the focus, and its editing.</summary>
    public class GridCurrentCell
    {
        private readonly GridControl mGrid;

        internal GridCurrentCell(GridControl grid)
        {
            mGrid = grid;
            RowIndex = -1;
            ColIndex = -1;
            Renderer = new GridCellRendererBase(this);
        }

        internal GridControl Grid { get { return mGrid; } }

        public int RowIndex { get; private set; }

        public int ColIndex { get; private set; }

        public bool HasCurrentCell { get { return RowIndex >= 0 && ColIndex >= 0; } }

        public bool IsEditing { get; internal set; }

        public GridCellRendererBase Renderer { get; private set; }

        /// <summary>Makes another cell the current one; the move can be cancelled by CurrentCellActivating.</summary>
        public bool MoveTo(int rowIndex, int colIndex)
        {
            if (rowIndex < 0 || colIndex < 0 || rowIndex > mGrid.RowCount || colIndex > mGrid.ColCount)
                return false;
            if (rowIndex == RowIndex && colIndex == ColIndex)
                return true;
            if (!Deactivate(true))
                return false;
            GridCurrentCellActivatingEventArgs e = new GridCurrentCellActivatingEventArgs(rowIndex, colIndex);
            mGrid.RaiseCurrentCellActivating(e);
            if (e.Cancel)
                return false;
            RowIndex = e.RowIndex;
            ColIndex = e.ColIndex;
            mGrid.Invalidate();
            return true;
        }

        /// <summary>Ends the editing of the current cell, keeping or dropping what was typed.</summary>
        public bool Deactivate(bool saveChanges)
        {
            if (IsEditing)
                mGrid.EndEdit(saveChanges);
            return true;
        }

        /// <summary>Ends the editing of the current cell, keeping what was typed.</summary>
        public bool EndEdit()
        {
            return Deactivate(true);
        }

        /// <summary>Starts editing the current cell.</summary>
        public void BeginEdit()
        {
            mGrid.BeginEdit();
        }
    }

    public class GridCurrentCellActivatingEventArgs : CancelEventArgs
    {
        public GridCurrentCellActivatingEventArgs(int rowIndex, int colIndex)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
        }

        public int RowIndex { get; set; }

        public int ColIndex { get; set; }
    }

    public class GridCellButtonClickedEventArgs : EventArgs
    {
        public GridCellButtonClickedEventArgs(int rowIndex, int colIndex, object button)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
            Button = button;
        }

        /// <summary>The button that was clicked.</summary>
        public object Button { get; private set; }

        public int RowIndex { get; private set; }

        public int ColIndex { get; private set; }
    }

    public class GridQueryCellInfoEventArgs : EventArgs
    {
        public GridQueryCellInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
            Style = style;
        }

        public int RowIndex { get; private set; }

        public int ColIndex { get; private set; }

        public GridStyleInfo Style { get; private set; }

        public bool Handled { get; set; }
    }

    public delegate void GridCurrentCellActivatingEventHandler(object sender, GridCurrentCellActivatingEventArgs e);

    public delegate void GridCellButtonClickedEventHandler(object sender, GridCellButtonClickedEventArgs e);

    public delegate void GridQueryCellInfoEventHandler(object sender, GridQueryCellInfoEventArgs e);

    /// <summary>
    /// A grid of cells: row 0 holds the column headers and column 0 the row headers; rows and columns of data
    /// count from 1. The grid draws its cells and edits the current one with a Windows Forms text box, combo box,
    /// check box or numeric up-down, after the cell's type.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        private readonly GridModel mModel;
        private readonly GridCurrentCell mCurrentCell;
        private int mRowCount;
        private int mColCount;
        private Control mEditor;
        private int mTopRow = 1;

        public GridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserPaint, true);
            DefaultRowHeight = 17;
            DefaultColWidth = 65;
            mModel = new GridModel(this);
            mCurrentCell = new GridCurrentCell(this);
            Properties = new GridModelOptions(this);
            ColWidthEntries = new GridColWidthEntries(mModel.ColWidths);
            RowHeightEntries = new GridRowHeightEntries(mModel.RowHeights);
            BackColor = SystemColors.Window;
            mRowCount = 10;
            mColCount = 5;
        }

        public GridModel Model { get { return mModel; } }

        public int RowCount
        {
            get { return mRowCount; }
            set
            {
                mRowCount = Math.Max(0, value);
                mModel.Trim(mRowCount, mColCount);
                if (mCurrentCell.RowIndex > mRowCount)
                    mCurrentCell.Deactivate(false);
                Invalidate();
            }
        }

        public int ColCount
        {
            get { return mColCount; }
            set
            {
                mColCount = Math.Max(0, value);
                mModel.Trim(mRowCount, mColCount);
                Invalidate();
            }
        }

        public GridStyleInfo this[int rowIndex, int colIndex]
        {
            get
            {
                GridStyleInfo style = mModel[rowIndex, colIndex];
                if (QueryCellInfo != null)
                    QueryCellInfo(this, new GridQueryCellInfoEventArgs(rowIndex, colIndex, style));
                return style;
            }
        }

        public GridStylesCollection RowStyles { get { return mModel.RowStyles; } }

        public GridStylesCollection ColStyles { get { return mModel.ColStyles; } }

        public GridStyleInfo TableStyle { get { return mModel.TableStyle; } }

        public GridSizeCollection ColWidths { get { return mModel.ColWidths; } }

        public GridSizeCollection RowHeights { get { return mModel.RowHeights; } }

        public GridBaseStylesMap BaseStylesMap { get { return mModel.BaseStylesMap; } }

        public GridColWidthEntries ColWidthEntries { get; private set; }

        public GridRowHeightEntries RowHeightEntries { get; private set; }

        public GridModelOptions Properties { get; private set; }

        public GridCurrentCell CurrentCell { get { return mCurrentCell; } }

        public int DefaultRowHeight { get; set; }

        public int DefaultColWidth { get; set; }

        public bool ShowRowHeaders
        {
            get { return Properties.RowHeaders; }
            set { Properties.RowHeaders = value; }
        }

        public bool DisplayHorizontalLines
        {
            get { return Properties.DisplayHorizontalLines; }
            set { Properties.DisplayHorizontalLines = value; }
        }

        public bool DisplayVerticalLines
        {
            get { return Properties.DisplayVerticalLines; }
            set { Properties.DisplayVerticalLines = value; }
        }

        /// <summary>
        /// Both resize options are only stored in this stub, and nothing lets the user drag a row
        /// or column edge to resize it, unlike the library.
        /// </summary>
        public bool AllowRowResizeUsingCellBoundaries { get; set; }

        public bool AllowColumnResizeUsingCellBoundaries { get; set; }

        /// <summary>
        /// AutoScrolling and HScrollBehavior are only stored in this stub, which shows no scroll
        /// bars and never scrolls horizontally; only the mouse wheel moves the top row, unlike the
        /// library, where these settings control the grid's scroll bars.
        /// </summary>
        public ScrollBars AutoScrolling { get; set; }

        /// <summary>
        /// Only stored in this stub, which draws headers with the plain control colour whatever the
        /// setting, unlike the library, which draws headers and other parts with visual styles when
        /// themes are enabled.
        /// </summary>
        public bool ThemesEnabled { get; set; }

        public GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get; set; }

        public bool ShowDisabledGridAsGray { get; set; }

        public GridScrollbarMode HScrollBehavior { get; set; }

        /// <summary>
        /// Only stored in this stub: moving the current cell below the visible rows does not scroll
        /// it into view, unlike the library, which scrolls the current cell into view as these
        /// flags allow.
        /// </summary>
        public GridScrollCurrentCellReason AllowScrollCurrentCellInView { get; set; }

        /// <summary>
        /// Only stored in this stub, where the user can select nothing beyond the current cell,
        /// unlike the library, where these flags let the user select rows, columns, the table or
        /// ranges of cells.
        /// </summary>
        public GridSelectionFlags AllowSelection { get; set; }

        /// <summary>
        /// Only stored in this stub, whose mouse handling is fixed in OnMouseDown, unlike the
        /// library, where these flags switch mouse behaviours such as clicking cells and resizing
        /// rows and columns.
        /// </summary>
        public GridControllerOptions ControllerOptions { get; set; }

        public GridSerializeCellsBehavior SerializeCellsBehavior { get; set; }

        public bool SmartSizeBox { get; set; }

        public bool UseRightToLeftCompatibleTextBox { get; set; }

        public Size BeforeTouchSize { get; set; }

        public Color GridLineColor { get; set; } = SystemColors.ControlLight;

        /// <summary>Whether the Tab key moves between cells instead of leaving the grid.</summary>
        public bool WantTabKey { get; set; } = true;

        /// <summary>The area the cells are laid out in.</summary>
        public Rectangle AutoScrollBounds { get { return ClientRectangle; } }

        /// <summary>Sets the width of the columns from one to another.</summary>
        public void SetColWidth(int from, int to, int width)
        {
            for (int col = from; col <= to; col++)
                ColWidths[col] = width;
        }

        /// <summary>Clears the cells' values (and their styles too when asked).</summary>
        public void Clear(bool clearStyles)
        {
            mCurrentCell.Deactivate(false);
            for (int row = 0; row <= mRowCount; row++)
                for (int col = 0; col <= mColCount; col++)
                {
                    GridStyleInfo style = mModel[row, col];
                    if (clearStyles)
                        style.ModifyStyle(style, StyleModifyType.Remove);
                    else
                        style.ResetValue("CellValue");
                }
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Here WantTabKey only keeps the Tab key inside the grid: OnKeyDown does nothing with
            // it, unlike the library, which moves the current cell to the next cell on Tab.
            if ((keyData & Keys.KeyCode) == Keys.Tab)
                return WantTabKey;
            return base.IsInputKey(keyData);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #region Events

        public event EventHandler CurrentCellChanged;

        public event GridCurrentCellActivatingEventHandler CurrentCellActivating;

        public event PopupClosedEventHandler CurrentCellCloseDropDown;

        public event ControlEventHandler CurrentCellControlLostFocus;

        public event EventHandler CurrentCellValidated;

        public event GridCellButtonClickedEventHandler CellButtonClicked;

        public event GridQueryCellInfoEventHandler QueryCellInfo;

        internal void RaiseCurrentCellActivating(GridCurrentCellActivatingEventArgs e)
        {
            OnCurrentCellActivating(e);
        }

        protected virtual void OnCurrentCellActivating(GridCurrentCellActivatingEventArgs e)
        {
            if (CurrentCellActivating != null)
                CurrentCellActivating(this, e);
        }

        protected virtual void OnCurrentCellChanged(EventArgs e)
        {
            if (CurrentCellChanged != null)
                CurrentCellChanged(this, e);
        }

        protected virtual void OnCurrentCellValidated(EventArgs e)
        {
            if (CurrentCellValidated != null)
                CurrentCellValidated(this, e);
        }

        protected virtual void OnCurrentCellCloseDropDown(PopupClosedEventArgs e)
        {
            if (CurrentCellCloseDropDown != null)
                CurrentCellCloseDropDown(this, e);
        }

        protected virtual void OnCurrentCellControlLostFocus(ControlEventArgs e)
        {
            if (CurrentCellControlLostFocus != null)
                CurrentCellControlLostFocus(this, e);
        }

        protected virtual void OnCellButtonClicked(GridCellButtonClickedEventArgs e)
        {
            if (CellButtonClicked != null)
                CellButtonClicked(this, e);
        }

        #endregion

        #region Layout

        private int FirstCol { get { return Properties.RowHeaders ? 0 : 1; } }

        private int FirstRow { get { return Properties.ColHeaders ? 0 : 1; } }

        /// <summary>The bounds of a cell in the client area (empty when it is scrolled out of view).</summary>
        public Rectangle GetCellBounds(int rowIndex, int colIndex)
        {
            int x = 0;
            for (int c = FirstCol; c < colIndex; c++)
                x += ColWidths[c];
            int y = 0;
            if (rowIndex == 0)
                y = 0;
            else
            {
                if (Properties.ColHeaders)
                    y += RowHeights[0];
                if (rowIndex < mTopRow)
                    return Rectangle.Empty;
                for (int r = mTopRow; r < rowIndex; r++)
                    y += RowHeights[r];
            }
            return new Rectangle(x, y, ColWidths[colIndex], RowHeights[rowIndex]);
        }

        /// <summary>The cell at a point of the client area, or false when the point is on no cell.</summary>
        public bool PointToRowCol(Point point, out int rowIndex, out int colIndex)
        {
            rowIndex = -1;
            colIndex = -1;
            int x = 0;
            for (int c = FirstCol; c <= mColCount; c++)
            {
                x += ColWidths[c];
                if (point.X < x)
                {
                    colIndex = c;
                    break;
                }
            }
            int y = 0;
            if (Properties.ColHeaders)
            {
                y = RowHeights[0];
                if (point.Y < y)
                    rowIndex = 0;
            }
            for (int r = mTopRow; rowIndex < 0 && r <= mRowCount; r++)
            {
                y += RowHeights[r];
                if (point.Y < y)
                    rowIndex = r;
            }
            return rowIndex >= 0 && colIndex >= 0;
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            for (int r = FirstRow; r <= mRowCount; r++)
            {
                if (r > 0 && r < mTopRow)
                    continue;
                for (int c = FirstCol; c <= mColCount; c++)
                {
                    Rectangle bounds = GetCellBounds(r, c);
                    if (bounds.Top > ClientSize.Height)
                        break;
                    if (bounds.Width > 0 && bounds.Height > 0)
                        DrawCell(g, r, c, bounds);
                }
            }
        }

        private void DrawCell(Graphics g, int rowIndex, int colIndex, Rectangle bounds)
        {
            GridStyleInfo style = this[rowIndex, colIndex];
            bool header = rowIndex == 0 || colIndex == 0;
            BrushInfo interior = style.Interior;
            if (interior != null)
                BrushPaint.FillRectangle(g, bounds, interior);
            else if (header)
                g.FillRectangle(SystemBrushes.Control, bounds);
            if (!header && ShowDisabledGridAsGray && !Enabled)
                g.FillRectangle(SystemBrushes.Control, bounds);
            if (Properties.DisplayHorizontalLines || Properties.DisplayVerticalLines)
            {
                using (Pen pen = new Pen(GridLineColor))
                {
                    if (Properties.DisplayHorizontalLines)
                        g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
                    if (Properties.DisplayVerticalLines)
                        g.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
                }
            }
            DrawBorders(g, style, bounds);
            GridFontInfo fontInfo = style.FontInEffect;
            Font font = fontInfo == null || fontInfo.IsEmpty ? Font : fontInfo.GetFont(Font);
            Color color = style.TextColor.IsEmpty ? (style.Enabled ? ForeColor : SystemColors.GrayText) : style.TextColor;
            string cellType = header ? "Header" : style.CellType;
            if (cellType == GridCellType.CheckBox.ToString())
            {
                Size box = new Size(13, 13);
                int x = style.HorizontalAlignment == GridHorizontalAlignment.Center ? bounds.Left + (bounds.Width - box.Width) / 2 : bounds.Left + 2;
                ControlPaint.DrawCheckBox(g, new Rectangle(x, bounds.Top + (bounds.Height - box.Height) / 2, box.Width, box.Height), style.IsChecked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
            }
            else
            {
                Rectangle textBounds = bounds;
                if (IsButtonCell(style))
                {
                    Rectangle button = GetButtonBounds(bounds);
                    ControlPaint.DrawButton(g, button, ButtonState.Normal);
                    TextRenderer.DrawText(g, "...", Font, button, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    textBounds.Width -= button.Width;
                }
                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
                flags |= style.HorizontalAlignment == GridHorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : style.HorizontalAlignment == GridHorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
                flags |= style.VerticalAlignment == GridVerticalAlignment.Middle ? TextFormatFlags.VerticalCenter : style.VerticalAlignment == GridVerticalAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.Top;
                if (style.WrapText)
                    flags |= TextFormatFlags.WordBreak;
                TextRenderer.DrawText(g, style.Text, font, Rectangle.Inflate(textBounds, -2, -1), color, flags);
            }
            if (font != Font)
                font.Dispose();
            if (rowIndex == mCurrentCell.RowIndex && colIndex == mCurrentCell.ColIndex && ShowCurrentCellBorderBehavior != GridShowCurrentCellBorder.HideAlways)
            {
                Color border = Focused || ShowCurrentCellBorderBehavior == GridShowCurrentCellBorder.AlwaysVisible ? SystemColors.Highlight : SystemColors.GrayText;
                using (Pen pen = new Pen(border, 2))
                    g.DrawRectangle(pen, Rectangle.Inflate(bounds, -1, -1));
            }
        }

        private static void DrawBorders(Graphics g, GridStyleInfo style, Rectangle bounds)
        {
            GridBordersInfo borders = style.BordersInEffect;
            if (borders == null)
                return;
            DrawBorder(g, borders.Top, bounds.Left, bounds.Top, bounds.Right - 1, bounds.Top);
            DrawBorder(g, borders.Bottom, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            DrawBorder(g, borders.Left, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom - 1);
            DrawBorder(g, borders.Right, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
        }

        private static void DrawBorder(Graphics g, GridBorder border, int x1, int y1, int x2, int y2)
        {
            if (border == null || border.Style == GridBorderStyle.None)
                return;
            using (Pen pen = new Pen(border.Color, border.Width))
            {
                if (border.Style == GridBorderStyle.Dotted)
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                else if (border.Style == GridBorderStyle.Dashed)
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                g.DrawLine(pen, x1, y1, x2, y2);
            }
        }

        #endregion

        #region Mouse, keys and editing

        internal Control Editor { get { return mEditor; } }

        /// <summary>A cell whose type was registered with a button shows a button at its right end.</summary>
        private bool IsButtonCell(GridStyleInfo style)
        {
            object model;
            return mModel.CellModels.TryGetValue(style.CellType, out model) && model is GridHelperClasses.ButtonEditCellModel;
        }

        private Rectangle GetButtonBounds(Rectangle cell)
        {
            int width = Math.Min(cell.Height, cell.Width);
            int row, col;
            if (PointToRowCol(new Point(cell.Left + 1, cell.Top + 1), out row, out col))
            {
                GridHelperClasses.ButtonEditInfo info = this[row, col].Tag2 as GridHelperClasses.ButtonEditInfo;
                if (info != null && info.Width > 0)
                    width = Math.Min(info.Width, cell.Width);
            }
            return new Rectangle(cell.Right - width, cell.Top, width, cell.Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int rowIndex, colIndex;
            if (!PointToRowCol(e.Location, out rowIndex, out colIndex) || rowIndex == 0 || colIndex == 0)
                return;
            if (!mCurrentCell.MoveTo(rowIndex, colIndex))
                return;
            GridStyleInfo style = this[rowIndex, colIndex];
            Rectangle bounds = GetCellBounds(rowIndex, colIndex);
            if (!style.Enabled || style.ReadOnly)
            {
                OnCurrentCellChanged(EventArgs.Empty);
                return;
            }
            if (IsButtonCell(style) && GetButtonBounds(bounds).Contains(e.Location))
            {
                GridHelperClasses.ButtonEditInfo info = style.Tag2 as GridHelperClasses.ButtonEditInfo;
                OnCellButtonClicked(new GridCellButtonClickedEventArgs(rowIndex, colIndex, new GridHelperClasses.ButtonEditCellButton(info != null ? info.ButtonEditType : GridHelperClasses.ButtonType.Browse)));
                return;
            }
            if (style.CellType == GridCellType.CheckBox.ToString())
            {
                ToggleCheckBox(style);
                return;
            }
            BeginEdit();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || !mCurrentCell.HasCurrentCell)
                return;
            int row = mCurrentCell.RowIndex, col = mCurrentCell.ColIndex;
            // Only the arrow keys, Space and F2 are handled in this stub, and Up and Left never
            // move the current cell onto the headers; keys such as Enter, Tab, Home, End, Page Up
            // and Page Down do nothing, unlike the library, which moves the current cell with
            // them.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    mCurrentCell.MoveTo(Math.Max(1, row - 1), col);
                    break;
                case Keys.Down:
                    mCurrentCell.MoveTo(Math.Min(mRowCount, row + 1), col);
                    break;
                case Keys.Left:
                    mCurrentCell.MoveTo(row, Math.Max(1, col - 1));
                    break;
                case Keys.Right:
                    mCurrentCell.MoveTo(row, Math.Min(mColCount, col + 1));
                    break;
                case Keys.Space:
                    GridStyleInfo style = this[row, col];
                    if (style.CellType == GridCellType.CheckBox.ToString() && style.Enabled && !style.ReadOnly)
                        ToggleCheckBox(style);
                    break;
                case Keys.F2:
                    BeginEdit();
                    break;
            }
        }

        private void ToggleCheckBox(GridStyleInfo style)
        {
            bool check = !style.IsChecked;
            if (style.CellValueType == typeof(bool) && !(style.CellValue is string))
                style.CellValue = check;
            else
                style.CellValue = check ? style.CheckBoxOptions.CheckedValue : style.CheckBoxOptions.UncheckedValue;
            OnCurrentCellChanged(EventArgs.Empty);
        }

        /// <summary>Puts an editor over the current cell, after the cell's type.</summary>
        internal void BeginEdit()
        {
            if (!mCurrentCell.HasCurrentCell || mCurrentCell.IsEditing)
                return;
            GridStyleInfo style = this[mCurrentCell.RowIndex, mCurrentCell.ColIndex];
            if (!style.Enabled || style.ReadOnly || style.CellType == GridCellType.Static.ToString() || style.CellType == GridCellType.CheckBox.ToString())
                return;
            Rectangle bounds = GetCellBounds(mCurrentCell.RowIndex, mCurrentCell.ColIndex);
            if (IsButtonCell(style))
                bounds.Width -= GetButtonBounds(bounds).Width;
            // This stub edits a cell by placing a Windows Forms ComboBox, NumericUpDown or TextBox
            // over it and removing that control in EndEdit, unlike the library, which edits cells
            // through its own cell renderers and controls.
            if (style.CellType == GridCellType.ComboBox.ToString())
            {
                ComboBox combo = new ComboBox();
                combo.DropDownStyle = style.DropDownStyle == GridDropDownStyle.Exclusive ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                if (style.DataSource != null)
                {
                    combo.DisplayMember = style.DisplayMember;
                    combo.ValueMember = style.ValueMember;
                    combo.DataSource = style.DataSource;
                }
                else if (style.ChoiceList != null)
                    foreach (string choice in style.ChoiceList)
                        combo.Items.Add(choice);
                combo.Text = style.Text;
                if (combo.DropDownStyle == ComboBoxStyle.DropDownList && style.DataSource == null)
                    combo.SelectedItem = style.Text;
                combo.DropDownClosed += (sender, e) =>
                {
                    style.CellValue = combo.Text;
                    OnCurrentCellCloseDropDown(new PopupClosedEventArgs(PopupCloseType.Done));
                };
                mEditor = combo;
            }
            else if (style.CellType == GridCellType.NumericUpDown.ToString())
            {
                GridNumericUpDownCellInfo info = style.NumericUpDown;
                NumericUpDown number = new NumericUpDown { Minimum = info.Minimum, Maximum = info.Maximum, Increment = info.Step };
                decimal value;
                number.Value = decimal.TryParse(style.Text, out value) ? Math.Min(info.Maximum, Math.Max(info.Minimum, value)) : info.StartValue;
                number.ValueChanged += (sender, e) =>
                {
                    style.CellValue = number.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
                    OnCurrentCellChanged(EventArgs.Empty);
                };
                mEditor = number;
            }
            else
            {
                mEditor = new TextBox { Text = style.Text, BorderStyle = BorderStyle.None };
            }
            mEditor.Bounds = bounds;
            mEditor.Font = Font;
            mEditor.LostFocus += EditorLostFocus;
            mEditor.KeyDown += EditorKeyDown;
            mCurrentCell.IsEditing = true;
            Controls.Add(mEditor);
            mEditor.Focus();
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                EndEdit(true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                EndEdit(false);
                e.Handled = true;
            }
        }

        private void EditorLostFocus(object sender, EventArgs e)
        {
            if (!mCurrentCell.IsEditing)
                return;
            OnCurrentCellControlLostFocus(new ControlEventArgs(mEditor));
            EndEdit(true);
        }

        /// <summary>Takes the editor away, storing what it holds when the changes are kept.</summary>
        internal void EndEdit(bool saveChanges)
        {
            Control editor = mEditor;
            if (editor == null)
            {
                mCurrentCell.IsEditing = false;
                return;
            }
            GridStyleInfo style = this[mCurrentCell.RowIndex, mCurrentCell.ColIndex];
            bool changed = saveChanges && !(editor is NumericUpDown) && editor.Text != style.Text;
            if (changed)
                style.CellValue = editor.Text;
            mCurrentCell.IsEditing = false;
            mEditor = null;
            editor.LostFocus -= EditorLostFocus;
            Controls.Remove(editor);
            editor.Dispose();
            Invalidate();
            if (changed)
            {
                OnCurrentCellChanged(EventArgs.Empty);
                OnCurrentCellValidated(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Each wheel notch scrolls one row, whatever the size of Delta, and the top row stays
        /// between 1 and RowCount (1 when RowCount is 0); this is the stub's only scrolling, unlike
        /// the library's grid, which also scrolls with its scroll bars.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            mTopRow = Math.Max(1, Math.Min(Math.Max(1, mRowCount), mTopRow - Math.Sign(e.Delta)));
            Invalidate();
        }

        #endregion
    }
}
