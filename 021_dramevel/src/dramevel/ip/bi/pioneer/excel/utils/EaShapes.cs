/*
 * Finds shapes on one worksheet by name. When the sheet has fewer shapes than the threshold, it
 * caches their names, so a name not on the list gets null without a query to Excel. The list is
 * built lazily inside GetShape and kept until ResetListOfShapes clears it. When the count reaches
 * the threshold, no list is stored. In that case the count is read again on every lookup, and each
 * lookup goes straight to the Shapes collection. Verbose logging times each build.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.utils
{
    /// <summary>
    /// Hit testing in EaShapes when there are hundreds of shapes is unacceptable because this is at the wrong level:
    /// EaShapes.GetShape is iterating over all shapes of a given worksheet.
    /// It is faster to cache all shapes per worksheet when [number of shapes] is lower than [threshold].
    /// Note that the threshold depends on the behavior of Excel comObject Shapes.Count.
    /// </summary>
    public class EaShapes
    {
        private EaWorksheet _worksheet;
        private List<string> _listOfShapes;
        /// <summary>
        /// Sheets with this many shapes or more are not cached.
        /// </summary>
        private int _threshold = 80;

        public EaShapes(EaWorksheet worksheet)
        {
            _worksheet = worksheet;
        }

        private void InitializeListOfShapes()
        {
            if (IsCached())
            {
                return;
            }
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write("EaShapes Start" + _worksheet.PioneerSheetId, CoLogger.Severity.Verbose);
                CoTicker.StartTime("EaShapes " + _worksheet.PioneerSheetId); 
            }
            try
            {
                {
                    int lShapesCount = 0;

                    if (_worksheet.Worksheet.Shapes != null)
                    {
                        lShapesCount = _worksheet.Worksheet.Shapes.Count;
                    }
                    CoLogger.Write(string.Format("ShapesCount: {0} Threshold: {1}", lShapesCount, _threshold), CoLogger.Severity.Verbose); ;
                    // An empty list is cached for a sheet with no shapes, so every later lookup
                    // returns null without touching Excel.
                    if (lShapesCount == 0)
                    {
                        _listOfShapes = new List<string>();
                        return;
                    }
                    // With the threshold of 80, a sheet of 79 shapes is cached but one with 80 is
                    // not, and _listOfShapes stays null.
                    if (lShapesCount < _threshold && _worksheet.Worksheet.Shapes != null)
                    {
                        _listOfShapes = new List<string>(lShapesCount);
                        foreach (IShape lShape in _worksheet.Worksheet.Shapes)
                        {
                            _listOfShapes.Add(lShape.Name);
                        }
                        return;
                    }
                }
            }
            finally
            {
                // The finally block runs on every return path, including both early returns, so
                // the timer started above is always ended when verbose logging is on.
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    bool lIsCached = IsCached();
                    CoLogger.Write(
                        string.Format("EaShapes End (Cached: {0}): {1}", lIsCached, CoTicker.EndTime("EaShapes " + _worksheet.PioneerSheetId)),
                        CoLogger.Severity.Verbose);
                }
            }
        }

        private bool IsCached()
        {
            return _listOfShapes != null;
        }



        /// <summary>
        /// Must be called after shapes are added or renamed; otherwise a stale list makes GetShape
        /// return null for names it does not hold.
        /// </summary>
        public void ResetListOfShapes()
        {
            _listOfShapes = null;
        }

        public IShape GetShape(string name)
        {
            IShape lShape = null;

            InitializeListOfShapes();

            if (IsCached())
            {
                // The name must match a cached name exactly, because List.Contains uses default
                // string equality.
                if (_listOfShapes.Contains(name))
                    lShape = _worksheet.Worksheet.Shapes?.GetItem(name);
            }
            else
            {
                lShape = _worksheet.Worksheet.Shapes?.GetItem(name);
            }

            return lShape;
        }
    }
}
