/*
 * Converts new-line cell infos into a rectangular text grid whose width comes from the widest row,
 * and rejects a node selection missing its bracket in both of InputStringParser's Parse forms.
 */
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.utils.InputStringParsing;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// What a user types into the sheet: the cells of new lines and member selections.
    /// </summary>
    public class EnteredInputTests
    {
        [Fact]
        public void NewLinesWhoseLaterRowIsWiderThanTheFirstGiveAGridWideEnoughForEveryCell()
        {
            // Keys are row indexes. Each CellInfo's first argument is its column and its second
            // its row, as the expected grid shows.
            var cellInfos = new Dictionary<int, List<INewLineCellInfo>>
            {
                { 0, new List<INewLineCellInfo> { new CrNewLinesCheckService.CellInfo(0, 0, "North", false) } },
                { 1, new List<INewLineCellInfo> { new CrNewLinesCheckService.CellInfo(0, 1, "South", false),
                                                  new CrNewLinesCheckService.CellInfo(2, 1, "Ink", false) } },
            };

            string[][] texts = CrNewLinesCheckService.ExtractCellInfoTexts(cellInfos);

            // Row 1 reaches column 2, so every row gets three entries, and positions without a
            // cell become empty strings.
            Assert.Equal(new[] { "North", "", "" }, texts[0]);
            Assert.Equal(new[] { "South", "", "Ink" }, texts[1]);
            // The cell grid holds the same CellInfo instance at [row][column].
            Assert.Same(cellInfos[1][1], CrNewLinesCheckService.ExtractCellInfos(cellInfos)[1][2]);
        }

        [Fact]
        public void ANodeSelectionWithoutItsBracketIsAParseError()
        {
            // "+Total" has no bracket, and both Parse() and Parse(true) throw ParseException.
            Assert.Throws<ParseException>(() => new InputStringParser("+Total").Parse());
            Assert.Throws<ParseException>(() => new InputStringParser("+Total").Parse(true));
        }
    }
}
