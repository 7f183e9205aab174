/*
 * Maps between screen pixels and the cells of Excel's active window. It finds where the window's
 * cell grid sits on screen, turns a screen point into a cell id, command context or view, and
 * turns a cell range back into a screen rectangle. Setup runs first in the geometry properties and
 * rectangle methods; it refreshes the DPI scaling factor and zoom on every call but measures the
 * application, workbook-window and grid rectangles only once, until Invalidate clears the flag.
 * Window rectangles come from Win32 calls on the application window, its XLDESK child and the
 * matching EXCEL7 workbook window. The header and scrollbar margins are found by probing
 * RangeFromPoint with a doubling-then-halving search, and cell rectangles are built by adding up
 * scaled column widths and row heights from each pane's first visible cell.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.excel.utils.gridgeometry;

namespace dramevel.ip.bi.pioneer.excel.utils.lowlevel
{
	using DrameVel.Cof.Framework.Utilities;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Text;

	public class EaSheetMetadataProvider : ISheetMetadataProvider, ICrSheetMetadataProvider
    {
        /// <summary>
        /// Pixels per point, taken as the horizontal DPI of the application window's device context
        /// divided by 72, and the window zoom as a fraction (100% gives 1.0); Setup refreshes both
        /// on every call, and they multiply into every cell width and height.
        /// </summary>
        private double _scalingFactor = 1.0;
        private double _zoom = 1.0;

        /// <summary>
        /// Margins in pixels between the workbook window's client area and its cell grid; these
        /// starting values are replaced by measured ones when Setup runs with an active window
        /// while the flag is cleared.
        /// </summary>
        private int _activeWindowTopOffset = 32;    // formula bar
        private int _activeWindowLeftOffset = 22;   // column header 
        private int _activeWindowBottomOffset = 14; // status bar
        private int _activeWindowRightOffset = 14;  // scrollbar

        /// <summary>
        /// Screen-coordinate rectangles cached by the first Setup after construction or Invalidate;
        /// the grid rectangle is the active window rectangle shrunk by the four margins.
        /// </summary>
        private Rectangle _parentApplicationRectangle;
        private Rectangle _activeWindowRectangle;
        private Rectangle _activeGridRectangle;
        private Rectangle _desktopRectangle;

        /// <summary>
        /// Handle of the Excel application window, read in Setup and in ParentApplicationHandle and
        /// used to create the Graphics objects for DPI and text measurement.
        /// </summary>
        private IntPtr _parentApplicationHandle = IntPtr.Zero;

        /// <summary>
        /// Guards the costly window measurement in Setup; only Invalidate clears it, so the cached
        /// rectangles keep their old values after the window moves or resizes until Invalidate is
        /// called.
        /// </summary>
        private bool _initialized = false;

        #region initialization

        /// <summary>
        /// Returns true on every path; when there is no active window nothing is updated and all
        /// cached values keep their previous contents.
        /// </summary>
        private bool Setup()
        {
            IXlApplication xlApplication = EaSession.Instance.XlApplication;
            IWindow window = xlApplication.ActiveWindow;

            if (window != null)
            {
                _parentApplicationHandle = new IntPtr(xlApplication.Hwnd);

                Graphics graph = Graphics.FromHwnd(_parentApplicationHandle);
                float dpi = graph.DpiX;
                graph.Dispose();

                // Example: 96 DPI gives 96 / 72 = 1.333 pixels per point, and a zoom of 150 gives
                // 1.5, so a 48-point column spans 48 * 1.333 * 1.5 = 96 pixels.
                _scalingFactor = dpi / 72.0;
                _zoom = Convert.ToDouble(window.Zoom) / 100.0;

                // Order matters here: the window rectangle must exist before the margins are
                // probed inside it, and both must exist before the grid rectangle is derived from
                // them.
                if (!_initialized)
                {
                    SetParentApplicationRect();
                    SetActiveWindowRect();
                    SetActiveWindowOffsets();
                    // Example: a client area at (100, 200) sized 800 x 600 with margins top 40,
                    // left 30, bottom 20 and right 18 gives a grid at (130, 240) sized 752 x 540.
                    _activeGridRectangle.Y = _activeWindowRectangle.Y + _activeWindowTopOffset;
                    _activeGridRectangle.X = _activeWindowRectangle.X + _activeWindowLeftOffset;
                    _activeGridRectangle.Height = _activeWindowRectangle.Height - (_activeWindowTopOffset + _activeWindowBottomOffset);
                    _activeGridRectangle.Width = _activeWindowRectangle.Width - (_activeWindowLeftOffset + _activeWindowRightOffset);

                    _initialized = true;
                }
            }
            return true;
        }
        #endregion
        #region FindWindowHandleMethods
        /// <summary>
        /// Result of comparing a workbook caption with a window caption; a direct match takes
        /// precedence over one that needs square brackets mapped to parentheses.
        /// </summary>
        protected enum CaptionMatchEnum
        {
            NoMatchFound = 0,
            DirectMatchFound = 1,
            MatchFoundWithReplacedBrackets = 2
        }

        /// <summary>
        /// Potentially finds the correct window handle from a given handle to an excel instance.
        /// 
        /// Previously we simply found the window handle of the XLMAIN or XLDESK window that resides within the excel window.
        /// Originally we only had one XLDESK window per XLMAIN window. When big screen was implemented, then there are multiple !
        /// The correct corresponding window within the correct XLDESK window is the one with a title that corresponds to the
        /// active workbook, that is shown within our big screen.
        /// 
        /// This method searches for the actual and correct window handle. In our case the actual window is the window with
        /// EXCEL7 as class name. As the application window handle itself is also a parent handle, we do not have to
        /// traverse the window hierarchy.
        /// </summary>
        /// <param name="parentHandle">The handle to the parent window ( the handle of the XLDESK window in our case )</param>
        /// <param name="workbookCaption">The caption of the workbook, the desired window is associated with.</param>
        /// <param name="windowName">The name of the class of the window that we try to find ( "EXCEL7" in our case  ).</param>
        /// <returns></returns>
        protected IntPtr FindWindowHandle(IntPtr parentHandle, string workbookCaption, string windowName)
        {
            // Only the first direct match is kept, and any later direct match just sets the
            // duplicate flag; bracket-mapped matches are collected in order so the first one can
            // serve as a fallback.
            IntPtr foundWindowHandle = IntPtr.Zero;
            IntPtr currentWindowHandle = IntPtr.Zero;
            bool ressourceManyWinRule = false;
            List<IntPtr> matchesWithReplacedBrackets = new List<IntPtr>();


            // FindWindowEx returns the next child of the given class after currentWindowHandle,
            // starting from the first child when it is zero, and returns zero after the last one,
            // which ends the loop.
            do
            {
                // Find all windows with the class name "EXCEL7". Multiple taskpanes are realized as windows with the same class name.
                currentWindowHandle = FindNextWindowHandle(parentHandle, windowName, currentWindowHandle);
                string windowCaption = GetWindowCaptionFromHandle(currentWindowHandle);
                CaptionMatchEnum matchResult = MatchCaptions(workbookCaption, windowCaption);

                if (matchResult == CaptionMatchEnum.DirectMatchFound)
                {
                    if (foundWindowHandle != IntPtr.Zero)
                    {
                        ressourceManyWinRule = true;
                    }
                    else
                    {
                        foundWindowHandle = currentWindowHandle;
                    }
                }
                else if (matchResult == CaptionMatchEnum.MatchFoundWithReplacedBrackets)
                {
                    // brackets in caption of excel-sheets of WebDesktop-stories are replaced while sending to Excel
                    // store match to look if only one is found
                    matchesWithReplacedBrackets.Add(currentWindowHandle);
                }

            } while (currentWindowHandle != IntPtr.Zero);

            // An error is logged when two or more windows match directly, or when none does and
            // more than one matches after bracket mapping; a handle is still returned in both
            // cases.
            if (ressourceManyWinRule || (foundWindowHandle == IntPtr.Zero && matchesWithReplacedBrackets.Count > 1))
            {
                CoLogger.Write("FindWindowHandle found more than one matching handle.", CoLogger.Severity.Error);
            }

            // Precedence: the first direct match, otherwise the first bracket-mapped match,
            // otherwise zero.
            if (foundWindowHandle != IntPtr.Zero)
            {
                return foundWindowHandle;
            }
            else if (matchesWithReplacedBrackets.Count > 0)
            {
                return matchesWithReplacedBrackets[0];
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// Calls the native Windows method FindWindowEx
        /// </summary>
        /// <param name="parentHandle"></param>
        /// <param name="windowHandle"></param>
        /// <param name="windowName"></param>
        /// <returns></returns>
        protected virtual IntPtr FindNextWindowHandle(IntPtr parentHandle, string windowName, IntPtr windowHandle)
        {
            // Passing null as the window title lets any title match, so only the class name
            // filters the children.
            return WindowsApi.FindWindowEx(parentHandle, windowHandle, windowName, null);
        }

        /// <summary>
        /// Calls the native Windows method GetWindowText
        /// </summary>
        /// <param name="windowHandle"></param>
        /// <returns></returns>
        protected virtual string GetWindowCaptionFromHandle(IntPtr windowHandle)
        {
            // The buffer gets one extra character because GetWindowText counts the terminating
            // null in its maximum length.
            var titleBuilder = new StringBuilder(WindowsApi.GetWindowTextLength(windowHandle) + 1);
            WindowsApi.GetWindowText(windowHandle, titleBuilder, titleBuilder.Capacity);
            return titleBuilder.ToString();
        }

        /// <summary>
        /// Compares the workbookCaption to the windowCaption to check if the corresponding window has been found or not.
        /// </summary>
        /// <param name="workbookCaption"></param>
        /// <param name="windowCaption"></param>
        /// <returns></returns>
        protected CaptionMatchEnum MatchCaptions(string workbookCaption, string windowCaption)
        {
            // Either caption being null or empty counts as no match.
            if (string.IsNullOrEmpty(workbookCaption))
            {
                return CaptionMatchEnum.NoMatchFound;
            }

            if (string.IsNullOrEmpty(windowCaption))
            {
                return CaptionMatchEnum.NoMatchFound;
            }

            string workbookCaptionWithoutExtension = RemoveFileExtension(workbookCaption);

            // The window caption is cut to the length of the stripped workbook caption, which
            // makes the comparison a prefix test; a window caption shorter than that is left
            // unchanged and cannot match.
            int captionLength = workbookCaptionWithoutExtension.Length;
            if (captionLength <= windowCaption.Length)
            {
                windowCaption = windowCaption.Substring(0, captionLength);
            }

            if (windowCaption.Equals(workbookCaptionWithoutExtension))
            {
                return CaptionMatchEnum.DirectMatchFound;
            }

            // brackets in caption of excel-sheets of WebDesktop-stories are replaced while sending to Excel
            windowCaption = windowCaption.Replace("[", "(");
            windowCaption = windowCaption.Replace("]", ")");
            if (windowCaption.Equals(workbookCaptionWithoutExtension))
            {
                return CaptionMatchEnum.MatchFoundWithReplacedBrackets;
            }

            return CaptionMatchEnum.NoMatchFound;
        }

        private string RemoveFileExtension(string workbookCaption)
        {
            return CoUtils.CoGetServerFileNameWithoutExtension(workbookCaption);
        }
        #endregion
        /// <summary>
        /// Only clears the flag; the next Setup call measures the application, window and grid
        /// rectangles and the margins again.
        /// </summary>
        public void Invalidate()
        {
            _initialized = false;
        }

        #region Method implementation

        /// <summary>
        /// Each geometry property runs Setup first, so reading any of them refreshes scaling and
        /// zoom and, after Invalidate, remeasures the cached rectangles.
        /// </summary>
        public Rectangle ParentApplicationRectangle
        {
            get
            {
                Setup();
                return _parentApplicationRectangle;
            }
        }

        /// <summary>
        /// Screen rectangle of the XLDESK window including its border, as returned by
        /// GetWindowRect.
        /// </summary>
        public Rectangle DesktopRectangle
        {
            get
            {
                Setup();
                return _desktopRectangle;
            }
        }

        public Rectangle ActiveWindowRectangle
        {
            get
            {
                Setup();
                return _activeWindowRectangle;
            }
        }

        public Rectangle ActiveGridRectangle
        {
            get
            {
                Setup();
                return _activeGridRectangle;
            }
        }

        /// <summary>
        /// Does not run Setup; asks Excel directly which cell lies under the screen point. Example:
        /// a point over cell C7 gives "3,7", while no active window, or a point over something that
        /// is not a range, gives "undefined".
        /// </summary>
        public string CellIdAt(int x, int y)
        {
            string cellId = "undefined";
            IWindow window = EaSession.Instance.XlApplication.ActiveWindow;

            if (window != null)
            {
                Object excelCell = window.RangeFromPoint(x, y);
                IRange range = null;

                if (excelCell is IRange)
                {
                    range = (IRange)excelCell;
                }

                if (range != null)
                {
                    cellId = range.Column + "," + range.Row;
                }
            }
            return cellId;
        }

        /// <summary>
        /// Returns an empty rectangle when there is no active window; a point that is not over a
        /// cell passes null on, and CellBorderOf also answers that with an empty rectangle.
        /// </summary>
        public Rectangle CellBorderAt(int x, int y)
        {
            Rectangle rectangle = new Rectangle();

            Setup();

            IWindow window = EaSession.Instance.XlApplication.ActiveWindow;

            if (window != null)
            {
                Object excelCell = window.RangeFromPoint(x, y);
                IRange range = null;

                if (excelCell is IRange)
                {
                    range = (IRange)excelCell;
                }

                rectangle = CellBorderOf(range);
            }

            return rectangle;
        }

        /// <summary>
        /// Finds the pane whose visible cells contain the range's top-left cell and returns that
        /// cell's screen position with the scaled size of the whole range; an empty rectangle means
        /// null input, no active window, or no pane showing the cell.
        /// </summary>
        public Rectangle CellBorderOf(IRange range)
        {
            Rectangle rectangle = new Rectangle();

            if (range == null)
            {
                return rectangle;
            }

            Setup();

            // the nightmare
            IWindow window = EaSession.Instance.XlApplication.ActiveWindow;

            if (window == null)
            {
                return rectangle;
            }

            int primaryTopOffset = 0;
            int primaryLeftOffset = 0;
            // Panes are walked in order, so with frozen or split panes the first pane also
            // supplies the pixel offsets that place the later panes; the walk stops at the first
            // pane that contains the cell.
            int amountOfPanes = window.Panes.Count;
            for (int index = 0; index < amountOfPanes; index++)
            {
                bool found = false;
                IRange visibleRange = window.Panes[index].VisibleRange;
                int firstVisibleColumn = visibleRange.Column;
                int firstVisibleRow = visibleRange.Row;

                int givenRowIndex = range.Row;
                int givenColIndex = range.Column;

                int totalColumnDelta = visibleRange.LastColumn - visibleRange.Column;
                int totalRowDelta = visibleRange.LastRow - visibleRange.Row;

                // The fast path is taken when the cell is at most 1000 rows and columns past the
                // pane's first visible cell and the visible block spans fewer than 1000 in each
                // direction; a cell left of or above the pane gives a negative difference and also
                // takes this path.
                if (givenColIndex - firstVisibleColumn <= 1000 && givenRowIndex - firstVisibleRow <= 1000
                    && totalColumnDelta < 1000 && totalRowDelta < 1000)
                {
                    // Fast path: the range of insterest is known to be a single range.
                    found = CalculateRectangle(range, visibleRange, (index == 0), ref primaryLeftOffset, ref primaryTopOffset, ref rectangle);
                }
                else
                {
                    // more than 1000 columns/rows/LEFT column to interesting cell. do it in a slow rush.
                    // The XL interop can get really slow when enumerating over huge ranges such as "A:A".
                    // Thus we try to take only the visible cells into account.
                    bool enableEvents = EaSession.Instance.XlApplication.EnableEvents;
                    // Events are switched off around SpecialCells and the previous setting is
                    // restored in finally, so a failing call cannot leave Excel with events
                    // disabled.
                    EaSession.Instance.XlApplication.EnableEvents = false;
                    IRange specialCells;
                    try
                    {
                        specialCells = visibleRange.SpecialCells(EaXlCellType.xlCellTypeVisible);
                    }
                    finally
                    {
                        EaSession.Instance.XlApplication.EnableEvents = enableEvents;
                    }

                    // A pane without visible areas is skipped and cannot supply the match; if it
                    // is the first pane, no primary offset is computed from it.
                    if (specialCells?.Areas == null)
                    {
                        continue;
                    }

                    foreach (IRange area in specialCells.Areas)
                    {
                        // Each area is tested on its own; in the first pane every area tried may
                        // overwrite the primary offsets until one of them contains the cell.
                        found = CalculateRectangle(range, area, (index == 0), ref primaryLeftOffset, ref primaryTopOffset, ref rectangle);
                        if (found)
                        {
                            break;
                        }
                    }
                }

                if (found)
                {
                    break;
                }
            }
            return rectangle;
        }

        /// <summary>
        /// Checks if the given current range contains the given range and calculates the offset points if they should be
        /// calculated and the appropriate rectangle, if the current range contains the given one.
        /// </summary>
        /// <param name="range"></param>
        /// <param name="currentRange"></param>
        /// <param name="calculatePrimaryOffset"></param>
        /// <param name="primaryLeftOffset"></param>
        /// <param name="primaryTopOffset"></param>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        private bool CalculateRectangle(IRange range, IRange currentRange, bool calculatePrimaryOffset, ref int primaryLeftOffset, ref int primaryTopOffset, ref Rectangle rectangle)
        {
            // The last bounds are one past the visible range so they work as exclusive limits in
            // the width and height sums; the containment test below uses <= with them and so also
            // accepts the cell just beyond the last visible row or column.
            int firstVisibleColumn = currentRange.Column;
            int firstVisibleRow = currentRange.Row;

            int lastVisibleColumn = currentRange.LastColumn + 1;
            int lastVisibleRow = currentRange.LastRow + 1;

            int givenRowIndex = range.Row;
            int givenColIndex = range.Column;

            bool validRow = givenRowIndex >= firstVisibleRow && givenRowIndex <= lastVisibleRow;
            bool validCol = givenColIndex >= firstVisibleColumn && givenColIndex <= lastVisibleColumn;

            // Only the first pane sets the primary offsets. When the cell lies outside its
            // columns, the left offset becomes the scaled width of all its visible columns,
            // measured along its first visible row, and the top offset is set the same way from
            // rows; these offsets then shift cells found in later panes.
            if (calculatePrimaryOffset)
            {
                // if one is not valid, this one offset has to be calculated
                if (!validCol)
                {
                    primaryLeftOffset = CalculateCellLeftOffset(firstVisibleRow, firstVisibleColumn, lastVisibleColumn);
                }

                if (!validRow)
                {
                    primaryTopOffset = CalculateCellTopOffset(firstVisibleColumn, firstVisibleRow, lastVisibleRow);
                }
            }

            // Position is the grid origin plus the primary pane offset plus the summed sizes of
            // the cells between the pane's first visible cell and the target. Example: grid X of
            // 130, no primary offset and three 64-pixel columns before the target give X = 130 + 0
            // + 192 = 322.
            if (validCol && validRow)
            {
                var leftOffset = CalculateCellLeftOffset(givenRowIndex, firstVisibleColumn, givenColIndex);
                var topOffset = CalculateCellTopOffset(givenColIndex, firstVisibleRow, givenRowIndex);

                // Reading ActiveGridRectangle runs Setup again, which refreshes scaling and zoom
                // before the size below is scaled.
                rectangle.X = ActiveGridRectangle.X + primaryLeftOffset + leftOffset;
                rectangle.Y = ActiveGridRectangle.Y + primaryTopOffset + topOffset;

                // scale
                rectangle.Width = (int)(range.Width * _scalingFactor * _zoom);
                rectangle.Height = (int)(range.Height * _scalingFactor * _zoom);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sums the scaled widths of the cells in cellRow from firstColumn up to but not including
        /// lastColumn; GetCell takes the column first. Each width is rounded on its own before
        /// adding, so the total can differ slightly from scaling the summed points, and an empty
        /// span gives 0.
        /// </summary>
        private int CalculateCellLeftOffset(int cellRow, int firstColumn, int lastColumn)
        {
            IRange range = EaSession.Instance.XlApplication.ActiveSheet.GetCells();
            int offsetInPoints = 0;

            for (int index = firstColumn; index < lastColumn; ++index)
            {
                int cellWidthInPoints = (int)Math.Round(range.GetCell(index, cellRow).Width * _scalingFactor * _zoom);  // scale
                offsetInPoints += cellWidthInPoints;
            }

            return offsetInPoints;
        }

        /// <summary>
        /// Mirror of the left offset down one column: heights of rows firstRow to lastRow - 1, each
        /// scaled and rounded separately.
        /// </summary>
        private int CalculateCellTopOffset(int cellColumn, int firstRow, int lastRow)
        {
            IRange range = EaSession.Instance.XlApplication.ActiveSheet.GetCells();
            int offsetInPoints = 0;

            for (int index = firstRow; index < lastRow; ++index)
            {
                int cellHeightInPoints = (int)Math.Round(range.GetCell(cellColumn, index).Height * _scalingFactor * _zoom);
                offsetInPoints += cellHeightInPoints;
            }

            return offsetInPoints;
        }

        /// <summary>
        /// Builds a range on the active sheet spanning the corner cells (PX, PY) and (QX, QY),
        /// column first as GetCell expects, and measures it with the IRange overload.
        /// </summary>
        public Rectangle CellBorderOf(CrRange range)
        {
            Setup();
            IWorksheet sheet = EaSession.Instance.XlApplication.ActiveSheet;

            return CellBorderOf(sheet.GetRange(sheet.GetCells().GetCell(range.PX, range.PY), sheet.GetCells().GetCell(range.QX, range.QY)));
        }

        public bool IsColHeaderAt(int x, int y)
        {
            // not used, see GridContext Header selection Definition and Navigation State for implementation.
            throw new NotImplementedException();
        }

        public bool IsHeaderAt(int x, int y)
        {
            // not used, see GridContext Header selection Definition and Navigation State for implementation.
            throw new NotImplementedException();
        }

        public bool IsItemAt(int x, int y)
        {
            // not used, see GridContext Header selection Definition and Navigation State for implementation.
            throw new NotImplementedException();
        }

        public bool IsRowHeaderAt(int x, int y)
        {
            // not used, see GridContext Header selection Definition and Navigation State for implementation.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the first view of the command context under the point, or null when there is no
        /// context.
        /// </summary>
        public ICoSelectable ViewAt(int x, int y)
        {
            ICoSelectable view = null;
            CoCommandContext context = ContextAt(x, y);

            if (context != null)
            {
                view = context.FirstView;
            }

            return view;
        }

        /// <summary>
        /// The cell under the point is wrapped in an EaMultiRange for the active workbook
        /// application and handed to the session; returns null when there is no active window or no
        /// range under the point.
        /// </summary>
        public CoCommandContext ContextAt(int x, int y)
        {
            IWindow window = EaSession.Instance.XlApplication.ActiveWindow;
            if (window == null)
            {
                return null;
            }

            IRange range = null;
            Object excelCell = window.RangeFromPoint(x, y);

            if (excelCell is IRange)
            {
                range = (IRange)excelCell;
            }

            if (range == null)
            {
                return null;
            }

            EaMultiRange selectedRange = new EaMultiRange();
            selectedRange.CreateFromXlRange(range, EaSession.Instance.ActiveWbApplication);

            return EaSession.Instance.GetContextFromRange(selectedRange, false);
        }

        /// <summary>
        /// Gives the top-left column and row of the Excel range behind the view's model object as X
        /// = column and Y = row: for a grid cell this is the owning grid's range, for an EaEmpty
        /// its own range, and (0, 0) for any other model object.
        /// </summary>
        public Point OffsetOf(ICoSelectable view)
        {
            Point offset = new Point(0, 0);

            if (view.ModelObject is ICrGridCell)
            {
                EaItemGrid correspondingGrid = (EaItemGrid)((ICrGridCell)view.ModelObject).Grid.ModelItem;
                offset.X = correspondingGrid.EaRange.P.Col;
                offset.Y = correspondingGrid.EaRange.P.Row;
            }

            if (view.ModelObject is EaEmpty)
            {
                EaEmpty empty = (EaEmpty)view.ModelObject;
                offset.X = empty.EaRange.P.Col;
                offset.Y = empty.EaRange.P.Row;
            }

            return offset;
        }

        /// <summary>
        /// Deltas are applied relative to the current scroll position; positive values move the
        /// first visible row and column down and right, negative values move them up and left.
        /// </summary>
        public void Scroll(int deltaDown, int deltaRight)
        {
            IWindow window = EaSession.Instance.XlApplication.ActiveWindow;

            if (window != null)
            {
                int currentScrollColumn = window.ScrollColumn;
                int currentScrollRow = window.ScrollRow;


                window.ScrollColumn = currentScrollColumn + deltaRight;
                window.ScrollRow = currentScrollRow + deltaDown;
           }
        }

        public IntPtr ParentApplicationHandle
        {
            get
            {
                // The handle is re-read from Excel before the first Setup, after Invalidate, and
                // on every access when the Office version is 2013 or later; otherwise the value
                // stored by Setup is returned.
                if (!_initialized || CrCofGlobals.CofApplication.OfficeVersion >= DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013)
                {
                    IXlApplication xlApplication = EaSession.Instance.XlApplication;
                    _parentApplicationHandle = new IntPtr(xlApplication.Hwnd);
                }
                return _parentApplicationHandle;
            }
        }

        public double Zoom
        {
            get
            {
                Setup();
                return _zoom;
            }
        }

        public double ScalingFactor
        {
            get
            {
                Setup();
                return _scalingFactor;
            }
        }
        #endregion

        /// <summary>
        /// Stores the application window's client area in screen coordinates: the size comes from
        /// GetClientRect and the location from ClientToScreen applied to the client origin.
        /// </summary>
        private void SetParentApplicationRect()
        {
            IntPtr handle = new IntPtr(EaSession.Instance.XlApplication.Hwnd);
            WindowsApi.RECT parentApplicationCoordinates = new WindowsApi.RECT();

            WindowsApi.GetWindowRect(handle, ref parentApplicationCoordinates);

            WindowsApi.RECT parentApplicationClientCoordinates = new WindowsApi.RECT();
            WindowsApi.GetClientRect(handle, ref parentApplicationClientCoordinates);
            Rectangle parentApplicationClientRect = parentApplicationClientCoordinates.ToRectangle();

            Rectangle parentApplicationRect = parentApplicationCoordinates.ToRectangle();

            WindowsApi.POINT location = (WindowsApi.POINT)parentApplicationClientRect.Location;
            if (WindowsApi.ClientToScreen(handle, ref location))
            {
                parentApplicationClientRect.Location = (Point)location;
            }
            else
            {
                // Fallback when ClientToScreen fails: the left, right and bottom borders are taken
                // as equal and the rest of the height difference goes to the top. Example: outer
                // 1000 x 800 and client 984 x 760 give a left border of 16 / 2 - 1 = 7 and a top
                // of 40 - 7 = 33, so the client origin lands at the outer corner plus (7, 33).
                int leftBorderWidth = (parentApplicationRect.Width - parentApplicationClientRect.Width) / 2 - 1;
                int topBorderWidth = parentApplicationRect.Height - parentApplicationClientRect.Height - leftBorderWidth;
                parentApplicationClientRect.Offset(parentApplicationRect.X, parentApplicationRect.Y);
                parentApplicationClientRect.Offset(leftBorderWidth, topBorderWidth);
            }

            _parentApplicationRectangle = parentApplicationClientRect;
        }

        private void SetActiveWindowRect()
        {
            // Takes the first XLDESK child of the application window; the desktop rectangle is
            // stored even when this lookup returns zero.
            IntPtr excelDesktopHwnd = WindowsApi.FindWindowEx(new IntPtr(EaSession.Instance.XlApplication.Hwnd), IntPtr.Zero, "XLDESK", "");
            WindowsApi.RECT excelDesktop = new WindowsApi.RECT();
            WindowsApi.GetWindowRect(excelDesktopHwnd, ref excelDesktop);
            Rectangle excelDesktopRect = excelDesktop.ToRectangle();
            _desktopRectangle = excelDesktopRect;

            string windowName = "EXCEL7";

            // Without an XLDESK window the active window rectangle keeps its previous value.
            if (excelDesktopHwnd != IntPtr.Zero)
            {
                IWindow window = EaSession.Instance.XlApplication.ActiveWindow;
                string caption = window.Caption.ToString();

                // The workbook window is picked by comparing titles with the active window's
                // caption, then goes through the same client-to-screen conversion and fallback as
                // the application window.
                var activeWindowHandle = FindWindowHandle(excelDesktopHwnd, caption, windowName);
                WindowsApi.RECT excelWindowCoordinates = new WindowsApi.RECT();
                WindowsApi.GetWindowRect(activeWindowHandle, ref excelWindowCoordinates);

                WindowsApi.RECT excelWindowClientCoordinates = new WindowsApi.RECT();
                WindowsApi.GetClientRect(activeWindowHandle, ref excelWindowClientCoordinates);
                Rectangle excelWindowClientRect = excelWindowClientCoordinates.ToRectangle();

                Rectangle excelWindowRectangle = excelWindowCoordinates.ToRectangle();

                WindowsApi.POINT location = (WindowsApi.POINT)excelWindowClientRect.Location;
                if (WindowsApi.ClientToScreen(activeWindowHandle, ref location))
                {
                    excelWindowClientRect.Location = (Point)location;
                }
                else
                {
                    int leftBorderWidth = (excelWindowRectangle.Width - excelWindowClientRect.Width) / 2 - 1;
                    int topBorderWidth = excelWindowRectangle.Height - excelWindowClientRect.Height - leftBorderWidth;
                    excelWindowClientRect.Offset(excelWindowRectangle.X, excelWindowRectangle.Y);
                    excelWindowClientRect.Offset(leftBorderWidth, topBorderWidth);
                }

                _activeWindowRectangle = excelWindowClientRect;
            }
        }

        /// <summary>
        /// Measures the four margins between the client area and the cell grid by probing
        /// window.RangeFromPoint with screen points around _activeWindowRectangle, so
        /// SetActiveWindowRect must have run first.
        /// </summary>
        private void SetActiveWindowOffsets()
        {
            IWindow window = EaSession.Instance.XlApplication.ActiveWindow;

            // do expensive calls iff neccessary 
            int activeWindowTopOffset = 0;
            int activeWindowLeftOffset = 0;

            int pivotConstant;
            int shiftIterationCount;
            int result;
            bool pivotPointFound;

            // ---- TOP - LEFT ---- 
            pivotConstant = 64;
            shiftIterationCount = pivotConstant;
            result = pivotConstant;
            pivotPointFound = false;

            do
            {
                // Probes along the diagonal from the top-left corner, so a hit needs the offset to
                // clear both the space left of the grid and the space above it; the result is the
                // larger of the two and stands as the left margin for now.
                if (window.RangeFromPoint(_activeWindowRectangle.Left + pivotConstant, _activeWindowRectangle.Top + pivotConstant) != null)
                {
                    result = pivotConstant;
                    shiftIterationCount >>= 1;
                    pivotConstant -=  shiftIterationCount;
                    pivotPointFound = true;
                }
                else
                {
                    // If no probe ever hits, the doubling runs until the shifted step is no longer
                    // positive, and the result keeps its start value.
                    if (!pivotPointFound)
                    {
                        shiftIterationCount <<= 1;
                        pivotConstant = shiftIterationCount;
                    }
                    else
                    {
                        shiftIterationCount >>= 1;
                        pivotConstant +=  shiftIterationCount;
                    }
                }
            }
            while (shiftIterationCount > 0);

            activeWindowLeftOffset = result;

            pivotConstant = 32;
            shiftIterationCount = pivotConstant;
            result = pivotConstant;
            pivotPointFound = false;

            do
            {
                // The top margin is searched straight down, one pixel right of the diagonal
                // result, where the left margin is already cleared.
                if (window.RangeFromPoint(_activeWindowRectangle.Left + activeWindowLeftOffset + 1, _activeWindowRectangle.Top + pivotConstant) != null)
                {
                    result = pivotConstant;
                    shiftIterationCount >>= 1;
                    pivotConstant -=  shiftIterationCount;
                    pivotPointFound = true;
                }
                else
                {
                    if (!pivotPointFound)
                    {
                        shiftIterationCount <<= 1;
                        pivotConstant = shiftIterationCount;
                    }
                    else
                    {
                        shiftIterationCount >>= 1;
                        pivotConstant +=  shiftIterationCount;
                    }
                }
            }
            while (shiftIterationCount > 0);

            activeWindowTopOffset = result;

            // Equal results mean the diagonal value may have come from the top margin, so the left
            // margin is searched again along a row one pixel below the top margin. Example: a left
            // margin of 25 and a top margin of 40 give a diagonal of 40 and a top of 40, and this
            // search then returns 25.
            if (activeWindowTopOffset == activeWindowLeftOffset)
            {
                // there is a problem with uneven cells, so we have to check left neigbour if 
                // they are both equals

                pivotConstant = 32;
                shiftIterationCount = pivotConstant;
                result = pivotConstant;
                pivotPointFound = false;

                do
                {
                    if (window.RangeFromPoint(_activeWindowRectangle.Left + pivotConstant, _activeWindowRectangle.Top + activeWindowTopOffset + 1) != null)
                    {
                        result = pivotConstant;
                        shiftIterationCount >>= 1;
                        pivotConstant -= shiftIterationCount;
                        pivotPointFound = true;
                    }
                    else
                    {
                        if (!pivotPointFound)
                        {
                            shiftIterationCount <<= 1;
                            pivotConstant = shiftIterationCount;
                        }
                        else
                        {
                            shiftIterationCount >>= 1;
                            pivotConstant += shiftIterationCount;
                        }
                    }
                }
                while (shiftIterationCount > 0);

                activeWindowLeftOffset = result;
            }

            _activeWindowTopOffset = activeWindowTopOffset;
            _activeWindowLeftOffset = activeWindowLeftOffset;

            

            // ---- BOTTOM - RIGHT ---- 

            int activeWindowBottomOffset = 0;
            int activeWindowRightOffset = 0;

            // Mirror of the top-left searches, measured inward from the right and bottom edges of
            // the client area: a diagonal search, then a vertical one just inside the right
            // margin, then a horizontal recheck when the two agree.
            pivotConstant = 64;
            shiftIterationCount = pivotConstant;
            result = pivotConstant;
            pivotPointFound = false;

            do
            {
                if (window.RangeFromPoint(_activeWindowRectangle.Right - pivotConstant, _activeWindowRectangle.Bottom - pivotConstant) != null)
                {
                    result = pivotConstant;
                    shiftIterationCount >>= 1;
                    pivotConstant -=  shiftIterationCount;
                    pivotPointFound = true;
                }
                else
                {
                    if (!pivotPointFound)
                    {
                        shiftIterationCount <<= 1;
                        pivotConstant = shiftIterationCount;
                    }
                    else
                    {
                        shiftIterationCount >>= 1;
                        pivotConstant +=  shiftIterationCount;
                    }
                }
            }
            while (shiftIterationCount > 0);

            activeWindowRightOffset = result;

            pivotConstant = 32;
            shiftIterationCount = pivotConstant;
            result = pivotConstant;
            pivotPointFound = false;

            do
            {
                if (window.RangeFromPoint(_activeWindowRectangle.Right - activeWindowRightOffset - 1, _activeWindowRectangle.Bottom - pivotConstant) != null)
                {
                    result = pivotConstant;
                    shiftIterationCount >>= 1;
                    pivotConstant -=  shiftIterationCount;
                    pivotPointFound = true;
                }
                else
                {
                    if (!pivotPointFound)
                    {
                        shiftIterationCount <<= 1;
                        pivotConstant = shiftIterationCount;
                    }
                    else
                    {
                        shiftIterationCount >>= 1;
                        pivotConstant +=  shiftIterationCount;
                    }
                }
            }
            while (shiftIterationCount > 0);

            activeWindowBottomOffset = result;

            // Same recheck as for the top-left corner: the right margin is searched again along a
            // row one pixel above the bottom margin.
            if (activeWindowBottomOffset == activeWindowRightOffset)
            {
                // there is a problem with uneven cells, so we have to check left neigbour if 
                // they are both equals

                pivotConstant = 32;
                shiftIterationCount = pivotConstant;
                result = pivotConstant;
                pivotPointFound = false;

                do
                {
                    if (window.RangeFromPoint(_activeWindowRectangle.Right - pivotConstant, _activeWindowRectangle.Bottom - activeWindowBottomOffset - 1) != null)
                    {
                        result = pivotConstant;
                        shiftIterationCount >>= 1;
                        pivotConstant -= shiftIterationCount;
                        pivotPointFound = true;
                    }
                    else
                    {
                        if (!pivotPointFound)
                        {
                            shiftIterationCount <<= 1;
                            pivotConstant = shiftIterationCount;
                        }
                        else
                        {
                            shiftIterationCount >>= 1;
                            pivotConstant += shiftIterationCount;
                        }
                    }
                }
                while (shiftIterationCount > 0);

                activeWindowRightOffset = result;
            }

            _activeWindowBottomOffset = activeWindowBottomOffset;
            _activeWindowRightOffset = activeWindowRightOffset;
        }


        #region gridcontext offsets

        /// <summary>
        /// Returns Rectangle.Empty unless the grid renders hierarchy nodes, the cell is a hierarchy
        /// cell and its drill state is expanded or collapsed; otherwise the expander icon's screen
        /// rectangle is computed from the cell's rectangle, the hierarchy format, the zoom and
        /// Excel's standard font.
        /// </summary>
        public Rectangle HierarchyIconRectangleOf(ICrTupleElementCell tupleElementCell)
        {
            // Setup runs here only before the first measurement; the Zoom read further down runs
            // it in any case.
            if (!_initialized)
            {
                Setup();
            }

            Rectangle hierarchyIconRectangle = Rectangle.Empty;

            if (tupleElementCell.Grid.Settings.RenderHierarchyNodes && tupleElementCell.IsHierarchyCell)
            {
                if (tupleElementCell.DrillState.isTypeOf(CrGenericDrillState.EXPANDED) || tupleElementCell.DrillState.isTypeOf(CrGenericDrillState.COLLAPSED))
                {
                    CrSession session = EaSession.Instance;
                    string hierFormat = string.Empty;
                    // Pivoted cells use the column hierarchy format at level 0; all other cells
                    // use the format for their own hierarchy level.
                    if (tupleElementCell.IsPivoted)
                    {
                        hierFormat = session.FormatHelper.getColHierFormatForClick(0, tupleElementCell.DrillState);
                    }
                    else
                    {
                        hierFormat = session.FormatHelper.getHierFormatForClick(tupleElementCell.HierarchyLevel, tupleElementCell.DrillState);
                    }

                    // The Graphics uses the handle stored by Setup; it and the font are disposed
                    // by the using blocks.
                    using (Graphics graphics = Graphics.FromHwnd(_parentApplicationHandle))
                    {
                        EaItemGrid grid = (EaItemGrid)tupleElementCell.Grid.ModelItem;
                        IRange range = null;
                        // The cell is taken from the grid's Excel range by GetCell, column first;
                        // the row is shifted by the grid's Offset, and for a dependent grid the
                        // matrix's fixed column count is subtracted from the column. Example:
                        // GridColumn 5, GridRow 3, 2 fixed columns and Offset 1 give GetCell(3,
                        // 4).
                        if (grid.IsDependent)
                        {
                            ICrMatrix matrix = grid.Grid;
                            range = grid.EaRange.GetXlRange().GetCell(tupleElementCell.GridColumn - matrix.getFixedColumnsCount(), tupleElementCell.GridRow + grid.Offset);
                        }
                        else
                        {
                            range = grid.EaRange.GetXlRange().GetCell(tupleElementCell.GridColumn, tupleElementCell.GridRow + grid.Offset);
                        }

                        // The cell rectangle can be empty when no pane shows the cell, and it is
                        // passed on to the geometry helper as is.
                        Rectangle rangerect = CellBorderOf(range);
                        var standardFontName = EaSession.Instance.XlApplication.StandardFont;
                        var standardFontSize = EaSession.Instance.XlApplication.StandardFontSize;
                        using (var font = new Font(standardFontName, (float)standardFontSize))
                        {
                            hierarchyIconRectangle = EaHierarchyExpanderGeometry.GetExpanderRectangle(range, rangerect, hierFormat, Zoom, font, graphics);
                        }
                    }
                }
            }

            return hierarchyIconRectangle;
        }
        #endregion
    }
}
