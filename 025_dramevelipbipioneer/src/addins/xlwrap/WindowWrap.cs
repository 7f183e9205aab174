/*
 * Adapts an Excel interop Window to the add-in's IWindow interface, so callers can read and change
 * display flags, zoom, scroll position, splits, panes and geometry without touching interop types.
 * Every member runs its Excel access inside the session's office accessor. Reads go through
 * AccessXlReturn and writes through AccessXlVoid, with the work passed as a delegate. The wrapped
 * window is the only state: the constructor sets it once and every member shares it. Ranges, panes
 * and shapes that Excel hands back are wrapped in the matching wrapper types before they are
 * returned, so callers get interface objects.
 */
using dramevel.ip.bi.pioneer.addins.officewrap;
using System;
using dramevel.ip.bi.pioneer.core.office;
using Microsoft.Office.Interop.Excel;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    public class WindowWrap : dramevel.ip.bi.pioneer.excel.xl.IWindow
    {
        /// <summary>
        /// Interop window behind every member. Only the constructor assigns it, and it is not
        /// checked for null there, so a null window would only surface when a member dereferences
        /// it inside an accessor delegate.
        /// </summary>
        private Window mXlWindow;

        public WindowWrap(Window iWindow)
        {
            this.mXlWindow = iWindow;
        }

        public bool DisplayHeadings
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mXlWindow.DisplayHeadings;
                });
            }
        }

        public bool DisplayWorkbookTabs
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mXlWindow.DisplayWorkbookTabs;
                });
            }
        }

        public bool DisplayHorizontalScrollBar
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mXlWindow.DisplayHorizontalScrollBar;
                });
            }
        }

        public bool DisplayVerticalScrollBar
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mXlWindow.DisplayVerticalScrollBar;
                });
            }
        }

        /// <summary>
        /// Kept as object because the interop Zoom is untyped. The setter passes the value to Excel
        /// as given, with no range or type check here.
        /// </summary>
        public object Zoom
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mXlWindow.Zoom;
                });

            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate
                {
                    mXlWindow.Zoom = value;
                });
            }
        }

        /// <summary>
        /// Position and size are read-only through this wrapper and are returned as double. Left,
        /// Height and Width below follow the same pattern.
        /// </summary>
        public double Top
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return (double)mXlWindow.Top;
                });
            }
        }

        public double Left
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return (double)mXlWindow.Left;
                });
            }
        }

        public double Height
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return (double)mXlWindow.Height;
                });
            }
        }

        public double Width
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return (double)mXlWindow.Width;
                });
            }
        }

        /// <summary>
        /// The setter writes only positive values, and a value of 0 or below is silently dropped.
        /// For example, setting 0 leaves the window where it was, while setting 5 makes column 5
        /// the leftmost visible column.
        /// </summary>
        public int ScrollColumn
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate { return mXlWindow.ScrollColumn; });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate
                {
                    if (value > 0)
                    {
                        mXlWindow.ScrollColumn = value;
                    }
                });
            }
        }

        /// <summary>
        /// Same rule as ScrollColumn: 0 or a negative row is ignored and the window keeps its
        /// current top row.
        /// </summary>
        public int ScrollRow
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate { return mXlWindow.ScrollRow; });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate
                {
                    if (value > 0)
                    {
                        mXlWindow.ScrollRow = value;
                    }
                });
            }
        }

        /// <summary>
        /// A null caption is ignored by the setter, so the current title stays. Any other object
        /// goes to Excel unchanged.
        /// </summary>
        public object Caption
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate { return mXlWindow.Caption; });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate { if (value != null) mXlWindow.Caption = value; });
            }
        }

        /// <summary>
        /// Asks Excel what lies under the screen point (iX, iY) and maps the result by type. A
        /// Range becomes an IRange wrapper and a Shape an IShape wrapper. A Picture is returned as
        /// the raw interop object, and anything else, including null, is returned as is.
        /// </summary>
        public object RangeFromPoint(int iX, int iY)
        {
            return (GetOfficeAccessor().AccessXlReturn(delegate
            {
                object lCurObj = null;
                // A COMException from Excel is swallowed and leaves lCurObj null. The type checks
                // below then all fail, so a failed lookup comes back as null instead of throwing.
                try
                {
                    lCurObj = mXlWindow.RangeFromPoint(iX, iY);
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }

                if (lCurObj is Microsoft.Office.Interop.Excel.Range)
                {
                    return (dramevel.ip.bi.pioneer.excel.xl.IRange)new RangeWrap(lCurObj as Microsoft.Office.Interop.Excel.Range);
                }
                if (lCurObj is Microsoft.Office.Interop.Excel.Shape)
                {
                    return (dramevel.ip.bi.pioneer.excel.xl.IShape)new ShapeWrap(lCurObj as Microsoft.Office.Interop.Excel.Shape);
                }
                // Pictures are not wrapped, so this branch hands the caller an interop object
                // rather than an interface wrapper.
                if (lCurObj is Microsoft.Office.Interop.Excel.Picture)
                {
                    return lCurObj as Microsoft.Office.Interop.Excel.Picture;
                }
                return (object)lCurObj;
            }));
        }

        /// <summary>
        /// Two wrappers are equal when their interop windows compare equal through object.Equals. A
        /// non-WindowWrap argument, including null, gives false.
        /// </summary>
        public override bool Equals(object iFriend)
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                if (iFriend is WindowWrap)
                {
                    WindowWrap lWindowWrap = (WindowWrap)iFriend;
                    return (((object)mXlWindow).Equals((object)lWindowWrap.mXlWindow));
                }
                return false;
            });
        }

        /// <summary>
        /// Hashes the same interop window object that Equals compares, so two wrappers that are
        /// equal also produce the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                return mXlWindow.GetHashCode();
            });
        }

        public bool Split
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mXlWindow.Split;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate { mXlWindow.Split = value; });
            }
        }

        public bool Visible
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mXlWindow.Visible;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate
                {
                    mXlWindow.Visible = value;
                });
            }
        }

        public bool FreezePanes
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mXlWindow.FreezePanes;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate { mXlWindow.FreezePanes = value; });
            }
        }

        public int SplitColumn
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mXlWindow.SplitColumn;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate { mXlWindow.SplitColumn = value; });
            }
        }

        public int SplitRow
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mXlWindow.SplitRow;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate { mXlWindow.SplitRow = value; });
            }
        }

        /// <summary>
        /// Each read builds a new RangeWrap around the range Excel reports. Two reads therefore
        /// give distinct wrapper objects, even when the visible area has not changed.
        /// </summary>
        public dramevel.ip.bi.pioneer.excel.xl.IRange VisibleRange
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return (dramevel.ip.bi.pioneer.excel.xl.IRange)new RangeWrap(mXlWindow.VisibleRange);
                });
            }
        }

        public dramevel.ip.bi.pioneer.excel.xl.IPanes Panes
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return (dramevel.ip.bi.pioneer.excel.xl.IPanes)new PanesWrap(mXlWindow.Panes);
                });
            }
        }

        public dramevel.ip.bi.pioneer.excel.xl.IPane ActivePane
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return (dramevel.ip.bi.pioneer.excel.xl.IPane)new PaneWrap(mXlWindow.ActivePane);
                });
            }
        }

        /// <summary>
        /// Exposes Excel's DisplayFormulas under a different name, in both directions.
        /// </summary>
        public bool ShowFormulas
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mXlWindow.DisplayFormulas;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate { mXlWindow.DisplayFormulas = value; });
            }
        }

        /// <summary>
        /// Converts a horizontal distance in points to screen pixels through Excel.
        /// PointsToScreenPixelsY below does the same vertically.
        /// </summary>
        public int PointsToScreenPixelsX(int iPoint)
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                return mXlWindow.PointsToScreenPixelsX(iPoint);
            });
        }

        public int PointsToScreenPixelsY(int iPoint)
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                return mXlWindow.PointsToScreenPixelsY(iPoint);
            });
        }

        /// <summary>
        /// Looked up from the session singleton on each call rather than stored in a field. The
        /// wrapper therefore always uses whatever accessor the session holds at that moment.
        /// </summary>
        private CrOfficeAccessor GetOfficeAccessor()
        {
            return core.main.CrSession.Instance.OfficeAccessor;
        }
    }
}
