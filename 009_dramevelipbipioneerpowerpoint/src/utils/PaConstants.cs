using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.powerpoint.utils
{
    /// <summary>
    /// Constants of the presentation part: its command names, the kinds of insertion and the small
    /// value types that its tables, charts and shapes hand around.
    /// </summary>
    public static class PaConstants
    {
        public const string COMMAND_INSERT_QUERY_CHART = "dramevel.ip.bi.pioneer.powerpoint.commands.PaCommandInsertQueryChart";
        public const string COMMAND_INSERT_TABLE = "dramevel.ip.bi.pioneer.powerpoint.commands.PaCommandInsertTable";
        public const string COMMAND_CREATE_TOC = "dramevel.ip.bi.pioneer.powerpoint.commands.PaCommandCreateToc";
        public const string COMMAND_SHOW_SPLIT_DIALOG = "dramevel.ip.bi.pioneer.powerpoint.commands.PaCommandShowFitTableDialog";

        /// <summary>
        /// The delete command of a presentation is found under the shared name, so the context
        /// menus that delete an item reach it.
        /// </summary>
        public const string COMMAND_DELETE = CoSharedConstants.COMMAND_DELETE;

        /// <summary>
        /// How a table that does not fit its slide is inserted: cut at the slide's rows, or split
        /// over further slides.
        /// </summary>
        public enum PaInsertTableType
        {
            cutData,
            splitData,
        }

        /// <summary>
        /// The chart types. The numbers are those of the host's chart types, so a value is cast
        /// to and from them as it is.
        /// </summary>
        public enum PaChartType
        {
            xlColumnClustered = 51,
            TREEMAP = 117,
            HISTOGRAM = 118,
            HISTOGRAM1 = 119,
            SUNBURST = 120,
            BOXWHISKER = 121,
            PARETOLINE = 122,
            FUNNEL = 123,
        }

        /// <summary>
        /// A shape's style, by the host's numbers; styles other than the partial style are
        /// handed on by number.
        /// </summary>
        public enum MsoShapeStyleIndex
        {
            msoShapeStylePartialStyle = -2,
        }

        /// <summary>
        /// How a shape moves in the z-order of its slide.
        /// </summary>
        public enum MsoZOrderCmd
        {
            msoBringToFront = 0,
            msoSendToBack = 1,
            msoBringForward = 2,
            msoSendBackward = 3,
            msoBringInFrontOfText = 4,
            msoSendBehindText = 5,
        }

        /// <summary>
        /// The style and the header row and column flags of a table on a slide.
        /// </summary>
        public struct TableFormat
        {
            public string StyleId;
            public bool FirstRow;
            public bool FirstCol;
        }

        /// <summary>
        /// The limits a table was fitted to its slides with.
        /// </summary>
        public struct FitData
        {
            public FitData(int iMaxRows, int iMaxCols, int iHeaderRows, bool iIsSplitted)
            {
                MaxRows = iMaxRows;
                MaxCols = iMaxCols;
                HeaderRows = iHeaderRows;
                IsSplitted = iIsSplitted;
            }

            public int MaxRows { get; }

            public int MaxCols { get; }

            public int HeaderRows { get; }

            public bool IsSplitted { get; }
        }

        /// <summary>
        /// What the fit table dialog shows of a table: whether it is split, the data lines a
        /// slide holds, its rows and fixed header rows, and the slide number of each of its
        /// pieces (from 1, or -1 where it is unknown).
        /// </summary>
        public struct TableItemInfo
        {
            public bool isSplitted;
            public int linesOfData;
            public int rowsCount;
            public int fixedRowsCount;
            public int[] slideIndices;

            public TableItemInfo(bool iIsSplitted, int iLinesOfData, int iRowsCount, int iFixedRowsCount, int[] iSlideIndices)
            {
                isSplitted = iIsSplitted;
                linesOfData = iLinesOfData;
                rowsCount = iRowsCount;
                fixedRowsCount = iFixedRowsCount;
                slideIndices = iSlideIndices;
            }
        }
    }
}
