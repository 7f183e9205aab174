/*
 * Runs BiCofPlugin's worksheet, comment and font wraps on small classes handed to them as Excel
 * interop interfaces through InterfaceFake, so each wrap's calls land on their plain members. Book
 * and Sheet share one list of sheets, which a sheet's Copy inserts into and the book enumerates.
 * Note holds a single Content string that its Comment, Shape, TextFrame and Characters views all
 * read and write, and Face carries one font's values. The constructor sets up the shared sessions
 * before each test.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.addins.xlwrap;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Program.Tests.BiCofPlugin
{
    /// <summary>
    /// The spreadsheet wraps of BiCofPlugin on sheets, comments and fonts that the test plays: copying
    /// a sheet, carrying a comment's formatted text to another comment and a font through the style
    /// model.
    /// </summary>
    public class SpreadsheetWrapTests
    {
        public SpreadsheetWrapTests()
        {
            // Run is empty; touching the class runs its static constructor, which C# runs once per
            // application domain before any of its members is used.
            AnalysisStart.Run();
            // Clears any session left by an earlier test in the same process.
            CoSession.Instance = null;
            EaSession.Instance.OfficeAccessor = new EaExcelAccessor();
        }

        /// <summary>A workbook, as far as the sheet wrap reads it: its sheets.</summary>
        public class Book
        {
            /// <summary>
            /// Shared with every Sheet of the book, whose Copy inserts its copy here.
            /// </summary>
            public readonly List<Excel.Worksheet> Sheets = new List<Excel.Worksheet>();

            /// <summary>
            /// The book itself serves as its Sheets collection, so enumeration and Add reach the
            /// members below.
            /// </summary>
            public Excel.Sheets Worksheets => InterfaceFake<Excel.Sheets>.Of(this);

            /// <summary>
            /// Enumerates a snapshot, so a copy inserted while the wrap walks the sheets does not
            /// break the enumeration with InvalidOperationException.
            /// </summary>
            public IEnumerator GetEnumerator() => Sheets.ToList().GetEnumerator();

            public Excel.Worksheet Add(string name)
            {
                var sheet = InterfaceFake<Excel.Worksheet>.Of(new Sheet(this, name));
                Sheets.Add(sheet);
                return sheet;
            }
        }

        /// <summary>A sheet without custom properties, whose copy stands right behind it.</summary>
        public class Sheet
        {
            private readonly Book _book;

            public Sheet(Book book, string name)
            {
                _book = book;
                Name = name;
            }

            public string Name { get; set; }

            /// <summary>
            /// Hands back the owning book as the sheet's workbook.
            /// </summary>
            public object Parent => InterfaceFake<Excel.Workbook>.Of(_book);

            /// <summary>
            /// A new empty list on every call, so a property added through one call is not seen by
            /// the next.
            /// </summary>
            public Excel.CustomProperties CustomProperties => InterfaceFake<Excel.CustomProperties>.Of(new List<object>());

            /// <summary>
            /// before and after are ignored. The copy goes right after the first sheet with this
            /// name: for Sales, Costs, Notes, FindIndex gives 1 and the copy is inserted at 2, just
            /// ahead of Notes.
            /// </summary>
            public void Copy(object before = null, object after = null)
            {
                var copy = InterfaceFake<Excel.Worksheet>.Of(new Sheet(_book, Name + " (2)"));
                _book.Sheets.Insert(_book.Sheets.FindIndex(sheet => sheet.Name == Name) + 1, copy);
            }
        }

        /// <summary>A comment: its text and the font of its letters.</summary>
        public class Note
        {
            public string Content = "";

            /// <summary>
            /// Comment, Shape and TextFrame all return this same note, so they share Content.
            /// </summary>
            public Excel.Comment Comment => InterfaceFake<Excel.Comment>.Of(this);

            /// <summary>
            /// A string argument replaces the text; any other argument, or none, only reads it.
            /// start and overwrite are not used.
            /// </summary>
            public string Text(object text = null, object start = null, object overwrite = null)
            {
                if (text is string value)
                {
                    Content = value;
                }
                return Content;
            }

            public Excel.Shape Shape => InterfaceFake<Excel.Shape>.Of(this);

            public Excel.TextFrame TextFrame => InterfaceFake<Excel.TextFrame>.Of(this);

            /// <summary>
            /// length is not used; only start is passed on, to pick one letter.
            /// </summary>
            public Excel.Characters Characters(object start = null, object length = null) => InterfaceFake<Excel.Characters>.Of(new Letters(this, start));
        }

        public class Letters
        {
            private readonly Note _note;
            private readonly object _start;

            public Letters(Note note, object start)
            {
                _note = note;
                _start = start;
            }

            /// <summary>
            /// Always the length of the whole text, whatever start was given.
            /// </summary>
            public int Count => _note.Content.Length;

            /// <summary>
            /// start counts from 1: with "C:\Sales", start 1 gives "C" and start 3 gives "\";
            /// without an int start the whole text is returned.
            /// </summary>
            public string Text => _start is int start ? _note.Content.Substring(start - 1, 1) : _note.Content;

            /// <summary>
            /// A new Face each time, so a font value set through here is not kept.
            /// </summary>
            public Excel.Font Font => InterfaceFake<Excel.Font>.Of(new Face());
        }

        /// <summary>A font: 8 pt plain, with the values that the host gives an unset one.</summary>
        public class Face
        {
            public object Name { get; set; } = "Tahoma";
            public object Size { get; set; } = 8.0;
            public object Bold { get; set; } = false;
            public object Italic { get; set; } = false;
            public object Underline { get; set; } = -4142;
            public object Strikethrough { get; set; } = false;
            public object Subscript { get; set; } = false;
            public object Superscript { get; set; } = false;
            public object ThemeColor { get; set; } = 0;
            public object TintAndShade { get; set; } = 0.0;
            public object ColorIndex { get; set; } = 1;
            public object Color { get; set; } = 0.0;
            public object OutlineFont { get; set; } = false;
            public object Shadow { get; set; } = false;
            /// <summary>
            /// The font test overrides this with xlThemeFontMinor on its source.
            /// </summary>
            public object ThemeFont { get; set; } = Excel.XlThemeFont.xlThemeFontNone;
        }

        [Fact]
        public void ACopiedSheetIsFoundBehindItsOriginal()
        {
            var book = new Book();
            book.Add("Sales");
            // Costs sits at index 1 between Sales and Notes, so its copy must land ahead of Notes
            // for the wrap to return it.
            var original = new WorksheetWrap(book.Add("Costs"));
            book.Add("Notes");

            IWorksheet copy = original.Copy();

            Assert.Equal("Costs (2)", copy.Name);
        }

        [Fact]
        public void ACommentsFormattedTextCopiedToAnotherCommentKeepsItsText()
        {
            var source = new Note { Content = @"C:\Sales" };
            var target = new Note();

            // Reads the formatted text of one comment and writes it into another; only the text is
            // checked, through the shared Content.
            new CommentWrap(target.Comment).FormattedText = new CommentWrap(source.Comment).FormattedText;
            Assert.Equal(@"C:\Sales", target.Content);

            // An empty comment's formatted text holds no letter to take a font.
            source.Content = "";
            new CommentWrap(target.Comment).FormattedText = new CommentWrap(source.Comment).FormattedText;
            // The target still held "C:\Sales" from above, so this shows the empty text replacing
            // it.
            Assert.Equal("", target.Content);
        }

        [Fact]
        public void AFontsThemeFontIsCarriedThroughTheStyleModel()
        {
            var target = new Face();
            var model = new EaFont();

            // The source's theme font goes into the model first; the target, which starts at
            // xlThemeFontNone, then takes it from the model.
            model.Copy(new FontWrap(InterfaceFake<Excel.Font>.Of(new Face { ThemeFont = Excel.XlThemeFont.xlThemeFontMinor })));
            new FontWrap(InterfaceFake<Excel.Font>.Of(target)).Copy(model);

            // The model holds the value in its own EaXlThemeFont enumeration, and the target gets
            // it back as the Excel one.
            Assert.Equal(EaXlThemeFont.xlThemeFontMinor, model.ThemeFont);
            Assert.Equal(Excel.XlThemeFont.xlThemeFontMinor, target.ThemeFont);
        }
    }
}
