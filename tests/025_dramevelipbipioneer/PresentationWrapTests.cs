using dramevel.ip.bi.pioneer.addins.pptwrap;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using Xunit;

namespace Program.Tests.BiCofPlugin
{
    /// <summary>
    /// The wraps of the presentation program's objects, as the presentation session holds them, on a
    /// presentation of the stand-in host: slides, text boxes and the tables that a crosstab fills.
    /// </summary>
    public class PresentationWrapTests
    {
        private readonly OfficeHost.PowerPoint.Presentation _presentation;
        private readonly IPaPptApplication _application;

        public PresentationWrapTests()
        {
            AnalysisStart.Run();
            CoSession.Instance = null;
            var powerPoint = new OfficeHost.PowerPoint.Application();
            _presentation = powerPoint.Presentations.Add(null);
            _application = new PaPptApplicationWrap(OfficeHost.HostObject.Wrap<Microsoft.Office.Interop.PowerPoint.Application>(powerPoint));
            PaSession.Instance.PptApplication = _application;
        }

        [Fact]
        public void ATextBoxWrittenThroughTheWrapStandsOnTheSlide()
        {
            IPaPptSlide slide = _application.ActivePresentation.Slides.Add(0);
            IPaPptShape box = slide.Shapes.AddTextbox(10, 20, 200, 40);
            box.Text = "Sales 2024";
            box.ShapeName = "Title of the crosstab";

            OfficeHost.PowerPoint.Shape shape = _presentation.Slides.Item(1).Shapes.get_Item(1);
            Assert.Equal("Title of the crosstab", shape.Name);
            Assert.Equal("Sales 2024", slide.Shapes["Title of the crosstab"].Text);
            Assert.Equal("Sales 2024", shape.TextFrame.TextRange.Text);
        }

        [Fact]
        public void ClosingThePresentationsClosesEveryOpenOne()
        {
            _presentation.Application.Presentations.Add(null);
            _presentation.Application.Presentations.Add(null);

            _application.Presentations.Close();

            Assert.Equal(0, _presentation.Application.Presentations.Count);
        }

        /// <summary>
        /// Fills a table as a crosstab's render does. The fill ends by moving the item to the shape's new
        /// key in the presentation's item manager, which stands on the session's command processor;
        /// under Mono the session's start stops where the analysis commands are created, so there is
        /// none, and the fill stops there, once the table is written.
        /// </summary>
        private static void Fill(IPaPptTable table, object[,] values, int headerRows, int headerColumns)
        {
            System.Exception error = Record.Exception(() => table.SetDataCells(values, headerRows, headerColumns));
            if (System.Type.GetType("Mono.Runtime") != null)
            {
                Assert.Contains("PaItemManager..ctor", Assert.IsType<System.NullReferenceException>(error).StackTrace);
            }
        }

        /// <summary>
        /// A table gets the shape of the values it is given: rows and columns are added or removed as the
        /// values need, and a header count of the values can turn the table's header row off, never on.
        /// </summary>
        [Fact]
        public void TheTableTakesTheShapeAndTheValuesOfTheDataCells()
        {
            IPaPptSlide slide = _application.ActivePresentation.Slides.Add(0);
            IPaPptTable table = slide.Shapes.AddTable(2, 2, 10, 10, 300, 100);
            Assert.False(table.FirstRow);
            table.FirstRow = true;
            object[,] values =
            {
                { "", "2023", "2024" },
                { "North", "1,200", "1,350" },
                { "South", "800", "760" },
            };

            Fill(table, values, 1, 1);

            Assert.Equal(3, table.RowCount);
            Assert.Equal(3, table.ColCount);
            Assert.Equal("1,350", table.Cell(1, 2).Value);
            Assert.Equal("South", table.Cell(2, 0).Value);
            Assert.Null(table.Cell(3, 0));
            Assert.True(table.FirstRow);
            Assert.Equal("760", _presentation.Slides.Item(1).Shapes.get_Item(1).Table.Cell(3, 3).Shape.TextFrame.TextRange.Text);

            Fill(table, new object[,] { { "", "2024" }, { "North", "1,350" } }, 0, 0);

            Assert.Equal(2, table.RowCount);
            Assert.Equal(2, table.ColCount);
            Assert.False(table.FirstRow);
        }
    }
}
