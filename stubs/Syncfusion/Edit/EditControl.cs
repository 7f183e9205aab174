// Stand-in of the outside control library: the code editor (a rich text box that splits its lines into lexems of a configured language, colours them and offers choice lists and prompts).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.IO;
using Syncfusion.Windows.Forms.Edit.Configuration;
using Syncfusion.Windows.Forms.Edit.Enums;
using Syncfusion.Windows.Forms.Edit.Implementation.Config;
using Syncfusion.Windows.Forms.Edit.Interfaces;

namespace Syncfusion.IO
{
    public enum NewLineStyle
    {
        Windows,
        Unix,
        Mac,
        /// <summary>The control's own new line (that of the system).</summary>
        Control
    }
}

namespace Syncfusion.Windows.Forms.Tools.Controls.StatusBar
{
    public enum VisualStyle
    {
        Default,
        Office2007,
        Office2010,
        Metro
    }
}

namespace Syncfusion.Windows.Forms.Edit.Enums
{
    public enum FormatType
    {
        Text,
        ForeColor,
        Custom
    }

    public enum UnderlineStyle
    {
        None,
        Solid,
        Dot,
        Dash,
        Wave
    }

    public enum UnderlineWeight
    {
        Thin,
        Bold
    }
}

namespace Syncfusion.Windows.Forms.Edit.Interfaces
{
    /// <summary>How a kind of text is shown.</summary>
    public interface ISnippetFormat
    {
        string Name { get; }
        Font Font { get; set; }
        Color FontColor { get; set; }
        Color BackColor { get; set; }
        Color UnderlineColor { get; set; }
        UnderlineStyle UnderlineStyle { get; set; }
        UnderlineWeight UnderlineWeight { get; set; }
    }

    /// <summary>A kind of lexem of the language: the text that begins it and how it behaves.</summary>
    public interface IConfigLexem
    {
        string BeginBlock { get; }
        string EndBlock { get; }
        bool IsBeginRegex { get; }
        string FormatName { get; }
        bool DropContextChoiceList { get; }
        bool DropContextPrompt { get; }
    }

    /// <summary>A piece of text the editor shows.</summary>
    public interface IRenderedLexem
    {
        string Text { get; }
    }

    /// <summary>A lexem of a line: its text, its 1-based column and the kind it is of (null for plain text).</summary>
    public interface ILexem : IRenderedLexem
    {
        int Column { get; }
        int Length { get; }
        IConfigLexem Config { get; }
    }

    /// <summary>A line split into lexems.</summary>
    public interface ILexemLine
    {
        IList LineLexems { get; }
        int LineLength { get; }
        ILexem FindLexemByColumn(int column);
    }

    /// <summary>A language: its formats, lexems and the texts that split words.</summary>
    public interface IConfigLanguage
    {
        string Name { get; }
        ISnippetFormat Add(string formatName);
        ISnippetFormat GetFormat(string formatName);
        List<ConfigLexem> Lexems { get; }
        List<Split> Splits { get; }
        void ResetCaches();
    }

    /// <summary>The list of choices the editor drops down while typing.</summary>
    public interface IContextChoiceController
    {
        IRenderedLexem Dropper { get; }
        ContextChoiceItems Items { get; }
        Dictionary<string, Image> Images { get; }
        void AddImage(string name, Image image);
    }
}

namespace Syncfusion.Windows.Forms.Edit.Implementation.Config
{
    /// <summary>A text that always stands as a lexem of its own.</summary>
    public class Split
    {
        public Split(string text, bool isRegex)
        {
            Text = text ?? "";
            IsRegex = isRegex;
        }

        public string Text { get; private set; }

        public bool IsRegex { get; private set; }
    }

    public class ConfigLexem : IConfigLexem
    {
        public ConfigLexem(string beginBlock, string endBlock, FormatType type, bool isComplex)
        {
            BeginBlock = beginBlock ?? "";
            EndBlock = endBlock ?? "";
            Type = type;
            IsComplex = isComplex;
        }

        public string BeginBlock { get; set; }

        public string EndBlock { get; set; }

        public FormatType Type { get; set; }

        public bool IsComplex { get; set; }

        public bool IsBeginRegex { get; set; }

        public bool IsEndRegex { get; set; }

        public string FormatName { get; set; }

        public bool DropContextChoiceList { get; set; }

        public bool DropContextPrompt { get; set; }
    }

    internal class SnippetFormat : ISnippetFormat
    {
        public SnippetFormat(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public Font Font { get; set; }

        public Color FontColor { get; set; }

        public Color BackColor { get; set; }

        public Color UnderlineColor { get; set; }

        public UnderlineStyle UnderlineStyle { get; set; }

        public UnderlineWeight UnderlineWeight { get; set; }
    }

    internal class ConfigLanguage : IConfigLanguage
    {
        private readonly Dictionary<string, ISnippetFormat> mFormats = new Dictionary<string, ISnippetFormat>();

        public ConfigLanguage(string name)
        {
            Name = name;
            Lexems = new List<ConfigLexem>();
            Splits = new List<Split>();
        }

        public string Name { get; private set; }

        public List<ConfigLexem> Lexems { get; private set; }

        public List<Split> Splits { get; private set; }

        public ISnippetFormat Add(string formatName)
        {
            ISnippetFormat format = new SnippetFormat(formatName);
            mFormats[formatName] = format;
            return format;
        }

        public ISnippetFormat GetFormat(string formatName)
        {
            ISnippetFormat format;
            return formatName != null && mFormats.TryGetValue(formatName, out format) ? format : null;
        }

        /// <summary>
        /// Does nothing in this stub, which caches nothing, whereas the real language clears its
        /// cached parsing so that changed lexems and formats take effect.
        /// </summary>
        public void ResetCaches()
        {
        }
    }

    /// <summary>Makes the languages of the editor.</summary>
    public class Config
    {
        public IConfigLanguage CreateLanguageConfiguration(string name)
        {
            return new ConfigLanguage(name);
        }
    }
}

namespace Syncfusion.Windows.Forms.Edit.Configuration
{
    /// <summary>A panel of the editor's status bar.</summary>
    public class StatusBarPanelSettings
    {
        public int Width { get; set; }

        public bool Visible { get; set; } = true;
    }

    /// <summary>The editor's status bar.</summary>
    public class StatusBarSettings
    {
        public bool Visible { get; set; }

        public StatusBarPanelSettings CoordsPanel { get; } = new StatusBarPanelSettings();

        public StatusBarPanelSettings EncodingPanel { get; } = new StatusBarPanelSettings();

        public StatusBarPanelSettings FileNamePanel { get; } = new StatusBarPanelSettings();

        public StatusBarPanelSettings InsertPanel { get; } = new StatusBarPanelSettings();

        public StatusBarPanelSettings StatusPanel { get; } = new StatusBarPanelSettings();

        public StatusBarPanelSettings TextPanel { get; } = new StatusBarPanelSettings();

        public Office2007Theme Offcie2007ColorScheme { get; set; }

        public Office2010Theme Offcie2010ColorScheme { get; set; }

        public Syncfusion.Windows.Forms.Tools.Controls.StatusBar.VisualStyle VisualStyle { get; set; }
    }
}

namespace Syncfusion.Windows.Forms.Edit
{
    internal class Lexem : ILexem
    {
        public Lexem(string text, int column, IConfigLexem config)
        {
            Text = text;
            Column = column;
            Config = config;
        }

        public string Text { get; private set; }

        public int Column { get; private set; }

        public int Length { get { return Text.Length; } }

        public IConfigLexem Config { get; private set; }
    }

    internal class LexemLine : ILexemLine
    {
        private readonly ArrayList mLexems;

        public LexemLine(ArrayList lexems, int length)
        {
            mLexems = lexems;
            LineLength = length;
        }

        public IList LineLexems { get { return mLexems; } }

        public int LineLength { get; private set; }

        /// <summary>The lexem that covers the 1-based column.</summary>
        public ILexem FindLexemByColumn(int column)
        {
            foreach (ILexem lexem in mLexems)
                if (column >= lexem.Column && column < lexem.Column + lexem.Length)
                    return lexem;
            return null;
        }
    }

    /// <summary>A choice of the drop-down list: the text inserted, its description and image.</summary>
    public class ContextChoiceItem
    {
        public ContextChoiceItem(string text, string description, Image image)
        {
            Text = text;
            Description = description;
            Image = image;
        }

        public string Text { get; private set; }

        public string Description { get; private set; }

        public Image Image { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class ContextChoiceItems : List<ContextChoiceItem>
    {
        public ContextChoiceItem Add(string text, string description, Image image)
        {
            ContextChoiceItem item = new ContextChoiceItem(text, description, image);
            Add(item);
            return item;
        }

        public ContextChoiceItem Add(string text)
        {
            return Add(text, "", null);
        }
    }

    internal class ContextChoiceController : IContextChoiceController
    {
        public ContextChoiceController()
        {
            Items = new ContextChoiceItems();
            Images = new Dictionary<string, Image>();
        }

        public IRenderedLexem Dropper { get; set; }

        public ContextChoiceItems Items { get; private set; }

        public Dictionary<string, Image> Images { get; private set; }

        public void AddImage(string name, Image image)
        {
            Images[name] = image;
        }
    }

    public class ContextChoiceTextInsertEventArgs : EventArgs
    {
        public ContextChoiceTextInsertEventArgs(string insertText)
        {
            InsertText = insertText;
        }

        /// <summary>The text that is inserted; a handler may change it.</summary>
        public string InsertText { get; set; }
    }

    /// <summary>A prompt of the editor: the syntax of what is typed and what it does.</summary>
    public class ContextPromptItem
    {
        public ContextPromptItem(string subject, string text)
        {
            Subject = subject;
            Text = text;
        }

        public string Subject { get; private set; }

        public string Text { get; private set; }
    }

    public class ContextPromptUpdateEventArgs : EventArgs
    {
        public ContextPromptUpdateEventArgs()
        {
            List = new List<ContextPromptItem>();
        }

        public List<ContextPromptItem> List { get; private set; }

        public ContextPromptItem AddPrompt(string subject, string text)
        {
            ContextPromptItem item = new ContextPromptItem(subject, text);
            List.Add(item);
            return item;
        }
    }

    public class UpdateTooltipEventArgs : EventArgs
    {
        public UpdateTooltipEventArgs(int x, int y)
        {
            X = x;
            Y = y;
            Text = string.Empty;
        }

        public int X { get; private set; }

        public int Y { get; private set; }

        /// <summary>The text shown; a handler sets it.</summary>
        public string Text { get; set; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(int line)
        {
            Line = line;
        }

        public int Line { get; private set; }
    }

    public delegate void ContextChoiceEventHandler(IContextChoiceController controller);

    public delegate void ContextChoiceCloseEventHandler(IContextChoiceController controller, DialogResult result);

    public delegate void ContextChoiceTextInsertEventHandler(IContextChoiceController controller, ContextChoiceTextInsertEventArgs e);

    public delegate void ContextPromptUpdateEventHandler(object sender, ContextPromptUpdateEventArgs e);

    public delegate void UpdateTooltipEventHandler(object sender, UpdateTooltipEventArgs e);

    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

    /// <summary>
    /// A code editor over the rich text box: each line is split into lexems by the configured language (its splits
    /// and lexems, the rest into words and single characters), lexems are coloured by their format, and typing a
    /// lexem that drops a choice list or a prompt opens it.
    /// </summary>
    public class EditControl : RichTextBox, ISupportInitialize
    {
        private readonly ContextChoiceController mChoiceController = new ContextChoiceController();
        private readonly ToolTip mToolTip = new ToolTip();
        private ToolStripDropDown mChoicePopup;
        private bool mColouring;
        private readonly List<ISnippetFormat> mUnderlineFormats = new List<ISnippetFormat>();

        /// <summary>
        /// Unlike the real editor, which draws its own text, this stub builds on the rich text box,
        /// so colouring and underlining change the box's own character formats and move its
        /// selection.
        /// </summary>
        public EditControl()
        {
            Configurator = new Config();
            DefaultNewLineStyle = NewLineStyle.Control;
            StatusBarSettings = new StatusBarSettings();
            ContextChoiceSize = new Size(200, 150);
            AcceptsTab = true;
            DetectUrls = false;
        }

        public Config Configurator { get; set; }

        /// <summary>The language the lines are split and coloured by.</summary>
        public IConfigLanguage Language { get; private set; }

        public void ApplyConfiguration(IConfigLanguage language)
        {
            Language = language;
            Colourize();
        }

        /// <summary>
        /// Only stored in this stub; GetTextWithNewLineStyle takes its style as an argument, and
        /// nothing here reads this property.
        /// </summary>
        public NewLineStyle DefaultNewLineStyle { get; set; }

        /// <summary>
        /// Only stored in this stub, which shows no status bar, unlike the real editor, whose
        /// status bar these settings describe.
        /// </summary>
        public StatusBarSettings StatusBarSettings { get; private set; }

        public IContextChoiceController ContextChoiceController { get { return mChoiceController; } }

        public Size ContextChoiceSize { get; set; }

        public bool AutoCompleteSingleLexem { get; set; }

        /// <summary>
        /// This and the display switches below are only stored in this stub: none of them changes
        /// what is drawn, unlike the real editor, which draws line numbers, guides, splitters,
        /// markers and outlining from them.
        /// </summary>
        public bool MarkLineWrapping { get; set; }

        public bool SaveOnClose { get; set; }

        public bool ShowColumnGuides { get; set; }

        public bool ShowHorizontalScroller { get; set; }

        public bool ShowHorizontalSplitters { get; set; }

        public bool ShowVerticalSplitters { get; set; }

        public bool ShowLineNumbers { get; set; }

        public bool ShowOutliningCollapsers { get; set; }

        public bool ShowOutliningTooltip { get; set; }

        public bool ShowMarkers { get; set; }

        public bool RenderRightToLeft { get; set; }

        public Size CodeSnipptSize { get; set; }

        public Color IndicatorMarginBackColor { get; set; }

        public Font LineNumbersFont { get; set; }

        public Point ScrollPosition { get; set; }

        public bool UseXPStyleBorder { get; set; }

        /// <summary>The 1-based column of the caret, which setting moves the caret to on its line.</summary>
        public int VisualColumn
        {
            // In this stub the visual column is the character column, with a tab counted as one
            // character, whereas the real editor counts a tab by the width it is drawn with.
            get { return CurrentColumn; }
            set { SelectionStart = IndexOf(CurrentLine, value); }
        }

        /// <summary>The background, as a brush.</summary>
        public BrushInfo BackgroundColor
        {
            get { return new BrushInfo(BackColor); }
            set { BackColor = value == null || value.IsEmpty ? SystemColors.Window : value.BackColor; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #region Events

        public event CancelEventHandler ContextChoiceBeforeOpen;

        public event ContextChoiceEventHandler ContextChoiceOpen;

        public event ContextChoiceCloseEventHandler ContextChoiceClose;

        public event ContextChoiceTextInsertEventHandler ContextChoiceSelectedTextInsert;

        public event CancelEventHandler ContextPromptBeforeOpen;

        public event ContextPromptUpdateEventHandler ContextPromptOpen;

        public event UpdateTooltipEventHandler UpdateContextToolTip;

        /// <summary>Raised when the text of a line changes.</summary>
        public event TextChangedEventHandler LineChanged;

        #endregion

        #region Lines and positions

        /// <summary>The 1-based line of the caret.</summary>
        public int CurrentLine { get { return GetLineFromCharIndex(SelectionStart) + 1; } }

        /// <summary>The 1-based column of the caret.</summary>
        public int CurrentColumn { get { return SelectionStart - GetFirstCharIndexFromLine(CurrentLine - 1) + 1; } }

        public int PhysicalLineCount { get { return Math.Max(1, Lines.Length); } }

        private string LineText(int line)
        {
            string[] lines = Lines;
            return line >= 1 && line <= lines.Length ? lines[line - 1] : (line == 1 ? "" : null);
        }

        private int IndexOf(int line, int column)
        {
            int first = GetFirstCharIndexFromLine(Math.Max(0, line - 1));
            if (first < 0)
                first = TextLength;
            return Math.Min(TextLength, first + Math.Max(0, column - 1));
        }

        /// <summary>The 1-based line split into its lexems (null for a line that does not exist).</summary>
        public ILexemLine GetLine(int line)
        {
            string text = LineText(line);
            return text == null ? null : new LexemLine(Split(text), text.Length);
        }

        /// <summary>Splits a text into lexems: splits and configured lexems first (the longest), then words and single characters.</summary>
        private ArrayList Split(string text)
        {
            // Unlike the real lexer, this splitting ignores EndBlock and IsComplex, so a lexem
            // never runs past its begin text, and a comment or string over several words or lines
            // is not one lexem.
            ArrayList lexems = new ArrayList();
            int i = 0;
            while (i < text.Length)
            {
                if (char.IsWhiteSpace(text[i]))
                {
                    i++;
                    continue;
                }
                int length = 0;
                IConfigLexem config = null;
                if (Language != null)
                {
                    foreach (Split split in Language.Splits)
                    {
                        int matched = Match(text, i, split.Text, split.IsRegex);
                        if (matched > length)
                        {
                            length = matched;
                            config = FindLexem(split.Text);
                        }
                    }
                    foreach (ConfigLexem lexem in Language.Lexems)
                    {
                        int matched = Match(text, i, lexem.BeginBlock, lexem.IsBeginRegex);
                        if (matched > length)
                        {
                            length = matched;
                            config = lexem;
                        }
                    }
                }
                if (length == 0)
                {
                    while (i + length < text.Length && (char.IsLetterOrDigit(text[i + length]) || text[i + length] == '_'))
                        length++;
                    if (length == 0)
                        length = 1;
                }
                lexems.Add(new Lexem(text.Substring(i, length), i + 1, config));
                i += length;
            }
            return lexems;
        }

        private IConfigLexem FindLexem(string text)
        {
            foreach (ConfigLexem lexem in Language.Lexems)
                if (!lexem.IsBeginRegex && lexem.BeginBlock == text)
                    return lexem;
            return null;
        }

        private static int Match(string text, int index, string pattern, bool isRegex)
        {
            if (string.IsNullOrEmpty(pattern))
                return 0;
            if (!isRegex)
                return string.CompareOrdinal(text, index, pattern, 0, pattern.Length) == 0 ? pattern.Length : 0;
            Match match = new Regex("\\G(?:" + pattern + ")").Match(text, index);
            return match.Success ? match.Length : 0;
        }

        /// <summary>The 1-based column and line at a point of the client area.</summary>
        public Point PointToVirtualPosition(Point point)
        {
            int index = GetCharIndexFromPosition(point);
            int line = GetLineFromCharIndex(index);
            return new Point(index - GetFirstCharIndexFromLine(line) + 1, line + 1);
        }

        public void InsertText(int line, int column, string text)
        {
            int index = IndexOf(line, column);
            SelectionStart = index;
            SelectionLength = 0;
            SelectedText = text ?? "";
        }

        /// <summary>The text with its lines joined by the new line of the given style.</summary>
        public string GetTextWithNewLineStyle(NewLineStyle style)
        {
            string newLine = style == NewLineStyle.Unix ? "\n" : style == NewLineStyle.Mac ? "\r" : style == NewLineStyle.Windows ? "\r\n" : Environment.NewLine;
            return string.Join(newLine, Lines);
        }

        #endregion

        #region Formats and underlines

        public ISnippetFormat RegisterUnderlineFormat(Color color, UnderlineStyle style, UnderlineWeight weight)
        {
            ISnippetFormat format = new SnippetFormat("Underline" + mUnderlineFormats.Count) { FontColor = color, UnderlineColor = color, UnderlineStyle = style, UnderlineWeight = weight };
            mUnderlineFormats.Add(format);
            return format;
        }

        /// <summary>Underlines the text from one (column, line) to another in the format's colour.</summary>
        public void SetUnderline(Point start, Point end, ISnippetFormat format)
        {
            // The rich text box cannot draw a dotted, dashed or wavy line or colour an underline
            // on its own, so this stub ignores the style and weight, draws a plain underline and
            // sets the text colour to the format's underline colour.
            FormatRange(start, end, font => new Font(font, font.Style | FontStyle.Underline), format != null ? format.UnderlineColor : Color.Empty);
        }

        public void RemoveUnderline(Point start, Point end)
        {
            FormatRange(start, end, font => new Font(font, font.Style & ~FontStyle.Underline), Color.Empty);
            Colourize();
        }

        private void FormatRange(Point start, Point end, Func<Font, Font> font, Color color)
        {
            int from = IndexOf(start.Y, start.X);
            int to = IndexOf(end.Y, end.X);
            if (to <= from)
                return;
            int selectionStart = SelectionStart, selectionLength = SelectionLength;
            mColouring = true;
            try
            {
                Select(from, to - from);
                SelectionFont = font(SelectionFont ?? Font);
                if (!color.IsEmpty)
                    SelectionColor = color;
                Select(selectionStart, selectionLength);
            }
            finally
            {
                mColouring = false;
            }
        }

        /// <summary>Colours every lexem by its format.</summary>
        private void Colourize()
        {
            if (Language == null || mColouring)
                return;
            int selectionStart = SelectionStart, selectionLength = SelectionLength;
            mColouring = true;
            try
            {
                for (int line = 1; line <= PhysicalLineCount; line++)
                {
                    ILexemLine lexems = GetLine(line);
                    if (lexems == null)
                        continue;
                    int first = GetFirstCharIndexFromLine(line - 1);
                    if (first < 0)
                        continue;
                    Select(first, lexems.LineLength);
                    SelectionColor = ForeColor;
                    SelectionFont = Font;
                    foreach (ILexem lexem in lexems.LineLexems)
                    {
                        ISnippetFormat format = lexem.Config != null ? Language.GetFormat(lexem.Config.FormatName) : null;
                        if (format == null)
                            continue;
                        Select(first + lexem.Column - 1, lexem.Length);
                        if (!format.FontColor.IsEmpty)
                            SelectionColor = format.FontColor;
                        if (format.Font != null)
                            SelectionFont = format.Font;
                    }
                }
                Select(selectionStart, selectionLength);
            }
            finally
            {
                mColouring = false;
            }
        }

        #endregion

        #region Typing, choice lists and prompts

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (mColouring)
                return;
            Colourize();
            if (LineChanged != null)
                LineChanged(this, new TextChangedEventArgs(CurrentLine));
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar))
                return;
            BeginInvokeIfCreated(OpenAfterTyping);
        }

        private void BeginInvokeIfCreated(Action action)
        {
            if (IsHandleCreated)
                BeginInvoke(action);
            else
                action();
        }

        /// <summary>Opens the choice list or the prompt that the lexem just typed drops.</summary>
        private void OpenAfterTyping()
        {
            ILexemLine line = GetLine(CurrentLine);
            ILexem lexem = line != null && CurrentColumn > 1 ? line.FindLexemByColumn(CurrentColumn - 1) : null;
            if (lexem == null || lexem.Config == null)
                return;
            if (lexem.Config.DropContextChoiceList)
                ShowContextChoice(lexem);
            if (lexem.Config.DropContextPrompt)
                ShowContextPrompt();
        }

        /// <summary>Drops the list of choices for the lexem, unless ContextChoiceBeforeOpen cancels it.</summary>
        public void ShowContextChoice(IRenderedLexem dropper)
        {
            mChoiceController.Dropper = dropper;
            mChoiceController.Items.Clear();
            CancelEventArgs before = new CancelEventArgs();
            if (ContextChoiceBeforeOpen != null)
                ContextChoiceBeforeOpen(mChoiceController, before);
            if (before.Cancel)
                return;
            if (ContextChoiceOpen != null)
                ContextChoiceOpen(mChoiceController);
            if (mChoiceController.Items.Count == 0)
            {
                CloseContextChoice(DialogResult.Cancel);
                return;
            }
            // The list shows only each choice's text, through ToString; the descriptions and the
            // images in Items and Images are not shown in this stub, unlike the real choice list.
            ListBox list = new ListBox { Size = ContextChoiceSize, IntegralHeight = false };
            foreach (ContextChoiceItem item in mChoiceController.Items)
                list.Items.Add(item);
            list.SelectedIndex = 0;
            list.DoubleClick += (sender, e) => InsertChoice(list.SelectedItem as ContextChoiceItem);
            list.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    InsertChoice(list.SelectedItem as ContextChoiceItem);
                else if (e.KeyCode == Keys.Escape)
                    CloseContextChoice(DialogResult.Cancel);
            };
            mChoicePopup = new ToolStripDropDown { AutoClose = true };
            mChoicePopup.Items.Add(new ToolStripControlHost(list) { AutoSize = false, Size = ContextChoiceSize });
            if (IsHandleCreated)
            {
                mChoicePopup.Show(this, GetPositionFromCharIndex(SelectionStart) + new Size(0, Font.Height));
                list.Focus();
            }
        }

        /// <summary>Inserts the chosen text at the caret, as ContextChoiceSelectedTextInsert leaves it.</summary>
        public void InsertChoice(ContextChoiceItem item)
        {
            if (item != null)
            {
                ContextChoiceTextInsertEventArgs e = new ContextChoiceTextInsertEventArgs(item.Text);
                if (ContextChoiceSelectedTextInsert != null)
                    ContextChoiceSelectedTextInsert(mChoiceController, e);
                SelectedText = e.InsertText ?? "";
            }
            CloseContextChoice(item != null ? DialogResult.OK : DialogResult.Cancel);
        }

        private void CloseContextChoice(DialogResult result)
        {
            if (mChoicePopup != null)
            {
                ToolStripDropDown popup = mChoicePopup;
                mChoicePopup = null;
                popup.Close();
                popup.Dispose();
            }
            if (ContextChoiceClose != null)
                ContextChoiceClose(mChoiceController, result);
        }

        /// <summary>Shows the prompts for what is typed, unless ContextPromptBeforeOpen cancels it.</summary>
        public void ShowContextPrompt()
        {
            CancelEventArgs before = new CancelEventArgs();
            if (ContextPromptBeforeOpen != null)
                ContextPromptBeforeOpen(this, before);
            if (before.Cancel)
                return;
            ContextPromptUpdateEventArgs e = new ContextPromptUpdateEventArgs();
            if (ContextPromptOpen != null)
                ContextPromptOpen(this, e);
            if (e.List.Count == 0 || !IsHandleCreated)
                return;
            StringBuilder text = new StringBuilder();
            foreach (ContextPromptItem item in e.List)
            {
                if (text.Length > 0)
                    text.AppendLine();
                text.Append(item.Subject);
                if (!string.IsNullOrEmpty(item.Text))
                    text.Append(" - ").Append(item.Text);
            }
            // Unlike the real editor, which shows prompts in its own prompt window, this stub
            // joins them into one tooltip, a subject and its text per line, that hides after 5000
            // ms.
            mToolTip.Show(text.ToString(), this, GetPositionFromCharIndex(SelectionStart) + new Size(0, Font.Height), 5000);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            Point point = PointToClient(Cursor.Position);
            UpdateTooltipEventArgs args = new UpdateTooltipEventArgs(point.X, point.Y);
            if (UpdateContextToolTip != null)
                UpdateContextToolTip(this, args);
            if (!string.IsNullOrEmpty(args.Text))
                mToolTip.Show(args.Text, this, point + new Size(0, Font.Height), 5000);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mToolTip.Dispose();
                if (mChoicePopup != null)
                    mChoicePopup.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
