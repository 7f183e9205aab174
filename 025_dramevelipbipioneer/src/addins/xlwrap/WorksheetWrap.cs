using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.xl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    /// <summary>
    /// Wippwrapper for the excel worksheet implementation.
    /// </summary>
    [DebuggerDisplay("Name: {Name}, Visible: {Visible}")]
    public class WorksheetWrap :IWorksheet
    {

        #region member variables

        /// <summary>
        /// The wrapped Excel Interop worksheet.
        /// </summary>
        protected Microsoft.Office.Interop.Excel.Worksheet mXlWorksheet;

        /// <summary>
        /// Stores the pioneer ID of the worksheet as cusom property of the worksheet.
        /// </summary>
        private static string SHEET_ID = "_pios_id";

        /// <summary>
        /// Instantiates the worksheetWrap object with a Interop worksheet instance.
        /// </summary>
        /// <param name="iWorksheet">Excel Interop Worksheet</param>
        public WorksheetWrap(Microsoft.Office.Interop.Excel.Worksheet iWorksheet)
        {
            mXlWorksheet = iWorksheet;
        }

        #endregion member variables

        #region IWorksheet Methods

        /// <summary>
        /// Returns the Excel Interop Worksheet 
        /// </summary>
        public Microsoft.Office.Interop.Excel.Worksheet Worksheet
        {
            get
            {
                return mXlWorksheet;
            }
        }

        #region PROPERTIES
        /// <summary>
        /// Returns the custom properies of this worksheet.
        /// </summary>
        public ICustomProperties CustomProperties
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => { return new CustomPropertiesWrap(mXlWorksheet.CustomProperties); });

            }
        }



        /// <summary>
        /// Returns the worksheets ListObjects Collection 
        /// </summary>
        public IListObjects ListObjects
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => { return new ListObjectsWrap(mXlWorksheet.ListObjects); });
            }
        }

        /// <summary>
        /// Gets or sets the DisplayRightToLeft property of the workbook.
        /// This must be true in arabic environments, for every sheet!
        /// </summary>
        public bool DisplayRightToLeft
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => { return mXlWorksheet.DisplayRightToLeft; });
            }
            set
            {
                // The setter applies to this sheet only; each sheet has to be set separately.
                GetOfficeAccessor().AccessXlVoid(() => { mXlWorksheet.DisplayRightToLeft = (bool)value; });
            }
        }

        /// <summary>
        /// Returns if a worksheet is protected. Works as a readonly property.
        /// </summary>
        /// <remarks>This property is only readable, as we do not need to change it at the moment.</remarks>
        public bool ProtectContents
        {
            get
            {
                // A failure while reading the protection flag is logged as a warning and reported
                // as unprotected, so callers never see the exception.
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    bool lContent = false;

                    try
                    {
                        lContent = mXlWorksheet.ProtectContents;
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write("Exception occured when _Worksheet.ProtectContents. Returns False now", CoLogger.Severity.Warning);
                        CoLogger.Write(ex, CoLogger.Severity.Warning);
                    }

                    return lContent;
                });
            }
        }

        /// <summary>
        /// Gets or sets the name of the worksheet.
        /// </summary>
        public String Name
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => { return mXlWorksheet.Name; }); }
            set { GetOfficeAccessor().AccessXlVoid(() => { mXlWorksheet.Name = (string)value; }); }
        }

        /// <summary>
        /// Returns the shapes collection of the worksheet.
        /// </summary>
        public IShapes Shapes
        {
            get
            {
                // If the Shapes collection cannot be wrapped the error is logged and null is
                // returned, so callers must check for null.
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    ShapesWrap shapes = null;

                    try
                    {
                        shapes = new ShapesWrap(mXlWorksheet.Shapes);
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
                    }

                    return shapes;
                });
            }
        }

        /// <summary>
        /// Gets or sets the pioneer ID of a worksheet.
        /// </summary>
        public string PioneerSheetId
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    // Scans every custom property and returns the value of the first one named
                    // SHEET_ID; returns null when the sheet carries none, so callers must treat
                    // null as "no identifier assigned yet".
                    foreach (Microsoft.Office.Interop.Excel.CustomProperty customProperty in mXlWorksheet.CustomProperties)
                    {
                        if (customProperty.Name == SHEET_ID)
                        {
                            return (string)customProperty.Value;
                        }
                    }

                    return null;
                });
            }
            set
            {
                // The setter runs outside the office accessor, unlike the getter; every existing
                // property with this name is deleted first, so after the Add only one copy is
                // left.
                foreach (Microsoft.Office.Interop.Excel.CustomProperty customProperty in mXlWorksheet.CustomProperties)
                {
                    if (customProperty.Name == SHEET_ID)
                    {
                        customProperty.Delete();
                    }
                }

                // Adds the identifier as a new custom property; without the deletion loop above, a
                // second property with the same name would sit beside the old one and the getter
                // would return whichever comes first.
                mXlWorksheet.CustomProperties.Add(SHEET_ID, value);
            }
        }

        /// <summary>
        /// Removes the Pioneer ID from a worksheet.
        /// </summary>
        public void RemovePioneerSheetId()
        {
            GetOfficeAccessor().AccessXlVoid(() =>
                {
                    Excel.CustomProperty cp = null;

                    // Only the first matching property is removed; the loop breaks so Delete is
                    // not called while the collection is still being enumerated.
                    foreach (Excel.CustomProperty customProperty in mXlWorksheet.CustomProperties)
                    {
                        if (customProperty.Name == SHEET_ID)
                        {
                            cp = customProperty;
                            break;
                        }
                    }

                    if (cp != null)
                    {
                        cp.Delete();
                    }
                });
        }

        #endregion


        #region METHODS

        /// <summary>
        /// Returns the application, which this worksheet is part of.
        /// </summary>
        public IXlApplication Application
        {
            get
            {
                return EaSession.Instance.XlApplication;
            }
        }

        /// <summary>
        /// Returns the used range. This represents all the non-empty cells and all cells within them.
        /// </summary>
        /// <returns>the range representing the used range. Might be null if worksheet is empty</returns>
        public IRange UsedRange
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    // A null range yields null rather than an empty wrapper.
                    Microsoft.Office.Interop.Excel.Range range = mXlWorksheet.UsedRange;

                    if (range != null)
                    {
                        return new RangeWrap(range);
                    }

                    return null;
                });
            }
        }

        /// <summary>
        /// Returns a Range representing all cells of the Worksheet.
        /// </summary>
        /// <returns>a Range representing all cells of the Worksheet</returns>
        public IRange GetCells()
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    Microsoft.Office.Interop.Excel.Range range = mXlWorksheet.Cells;

                    if (range != null)
                    {
                        return new RangeWrap(range);
                    }

                    return null;
                });
        }

        /// <summary>
        /// Returns the cell at the specified row and column of the Worksheet.
        /// </summary>
        /// <returns>the cell at the specified row and column. Null if it can't be accessed</returns>
        public IRange Cells(int iRow, int iCol)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                // An invalid row or column raises a COMException in Interop; it is turned into a
                // null result.
                try
                {
                    return new RangeWrap(mXlWorksheet.Cells[iRow, iCol]);
                }
                catch (COMException)
                {
                    return null;
                }
            });
        }

        /// <summary>
        /// Returns a Name collection of all in this worksheet defined names.
        /// </summary>
        /// <returns>collection of all in this worksheet defined names</returns>
        public INames Names
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => { return new NamesWrap(mXlWorksheet.Names); });
            }
        }

        /// <summary>
        /// Returns a Range with the specified top-left and bottom-right corners.
        /// </summary>
        /// <returns>a Range with the specified top-left and bottom-right corners</returns>
        /// <param name="iTopLeft">the top-left corner of the Range</param>
        /// <param name="iBottomRight">the bottom-right corner of the Range</param>
        public IRange GetRange(IRange iTopLeft, IRange iBottomRight)
        {
            // A missing corner returns null before the office accessor is entered.
            if (iTopLeft == null || iBottomRight == null)
            {
                return null;
            }

            return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    try
                    {
                        // The two corners are combined by their addresses, so the resulting range
                        // spans the rectangle between them.
                        return new RangeWrap(mXlWorksheet.get_Range(iTopLeft.Address, iBottomRight.Address));
                    }
                    catch (COMException)
                    {
                        return null;
                    }
                });
        }

        /// <summary>
        /// Returns the Range represented by the specified address.
        /// </summary>
        /// <returns>the Range represented by the specified address</returns>
        /// <param name="iAddress">the address of the Range</param>
        public IRange GetRange(string iAddress)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    try
                    {
                        // The address is resolved through Cells, so it is looked up relative to
                        // this sheet; an unparseable address gives null.
                        return new RangeWrap(mXlWorksheet.Cells.get_Range(iAddress, Type.Missing));
                    }
                    catch (COMException)
                    {
                        return null;
                    }
                });
        }

        /// <summary>
        /// Returns a Range for the specified start and end cell addresses
        /// </summary>
        /// <param name="iTopLeft">the address of the start range</param>
        /// <param name="iBottomRight">the address of the end range</param>
        /// <returns>the range for the specified start and end cell addresses</returns>
        public IRange GetRange(string iTopLeft, string iBottomRight)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    try
                    {
                        return new RangeWrap(mXlWorksheet.Cells.get_Range(iTopLeft, iBottomRight));
                    }
                    catch (COMException)
                    {
                        return null;
                    }
                });
        }

        /// <summary>
        /// Adds a chart in the specified worksheet.
        /// </summary>
        /// <returns>the created chart</returns>
        public IChart AddChart()
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                // A chart is only added when an active window exists and it is a workbook window;
                // in any other case the method returns null without creating anything.
                if (mXlWorksheet.Application.ActiveWindow != null && mXlWorksheet.Application.ActiveWindow.Type == Excel.XlWindowType.xlWorkbook)
                {
                    Excel.ChartObjects chartObjs = mXlWorksheet.ChartObjects();
                    //Center of visible screen:
                    double midX = mXlWorksheet.Application.ActiveWindow.VisibleRange.Width;
                    double midY = mXlWorksheet.Application.ActiveWindow.VisibleRange.Height;

                    Excel.ChartObject newChart = chartObjs.Add(midX / 4, midY / 4, midX / 2, midY / 2);



                    Excel.Chart newChart2 = newChart.Chart;

                    // The wrapper is built from the ChartObject, not from the Chart read on the
                    // line above.
                    return new dramevel.ip.bi.pioneer.cofplugin.xlwrap.ChartWrap(newChart);
                }

                return null;
            });
        }

        /// <summary>
        /// Adds a picture to this sheet.
        /// </summary>
        /// <returns>the added picture</returns>
        /// <param name="iFilename">the path and name of the picture</param>
        /// <param name="iLinkToFile">MsoTrue means the picture if linked to the file. MsoFalse means the picture is saved with the document</param>
        /// <param name="iSaveWithDocument">If iLinkToFile is MsoTrue, then MsoFalse means the picture does not saved with the document</param>
        /// <param name="iLeft">the distance, in points, between the left edge of the picture and the left edge of the sheet</param>
        /// <param name="iTop">the distance, in points, between the top edge of the picture and the top edge of the sheet</param>
        /// <param name="iWidth">the width of the picture in points</param>
        /// <param name="iHeight">the height of the picture in points</param>
        public IShape AddPicture(string iFilename, CrMsoTriState iLinkToFile, CrMsoTriState iSaveWithDocument, float iLeft, float iTop, float iWidth, float iHeight)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                return new ShapeWrap(mXlWorksheet.Shapes.AddPicture(iFilename, iLinkToFile, iSaveWithDocument,
                                                                        iLeft, iTop, iWidth, iHeight));
            });
        }

        /// <summary>
        /// Activates this worksheet.
        /// </summary>
        public void Activate()
        {
            GetOfficeAccessor().AccessXlVoid(() => { mXlWorksheet.Activate(); });
        }

        /// <summary>
        /// Adds a hyperlink to a cell in this worksheet.
        /// </summary>
        /// <param name="iHyperlinkRange">the cell on which a hyperlink should be applied</param>
        /// <param name="iAddress">the address to jump to. If empty it jumps to the cell within this worksheet</param>
        /// <param name="iSubAddress">the cell to which is jumped to</param>
        /// <param name="iScreenTip">the screentip of the hyperlink</param>
        /// <param name="iTextToDisplay">the text to display as hyperlink</param>
        public void AddHyperlink(IRange iHyperlinkRange, string iAddress, string iSubAddress, string iScreenTip, String iTextToDisplay)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
                {
                    // Dollar signs are stripped so the absolute address of the wrapped range is
                    // passed as a relative one, for example "$B$3" becomes "B3".
                    mXlWorksheet.Hyperlinks.Add(mXlWorksheet.get_Range(iHyperlinkRange.Address.Replace("$", ""), Type.Missing), iAddress, iSubAddress, iScreenTip, iTextToDisplay);
                });
        }

        /// <summary>
        /// Returns or sets a boolean value indicating whether the object is visible.
        /// true if the worksheet is visible, otherwise false.
        /// </summary>
        public bool Visible
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    // Only xlSheetVisible counts as visible; both hidden and very hidden sheets
                    // report false here.
                    if (mXlWorksheet.Visible == Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible)
                    {
                        return true;
                    }
                    return false;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    // Setting false always uses xlSheetHidden, never xlSheetVeryHidden, so this
                    // setter cannot make a sheet very hidden; a very hidden sheet set to true
                    // becomes normally visible.
                    if (value == true)
                    {
                        mXlWorksheet.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible;
                    }
                    else
                    {
                        mXlWorksheet.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                    }
                });
            }
        }

        /// <summary>
        /// Returns if this worksheet is very hidden.
        /// </summary>
        /// <returns>true if the worksheet is very hidden, otherwise false</returns>
        public bool VisibilityVeryHidden
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    if (mXlWorksheet.Visible == Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVeryHidden)
                    {
                        return true;
                    }
                    return false;
                });
            }
        }

        /// <summary>
        /// Returns the chart object with the specified name from the chart objects collection.
        /// </summary>
        /// <param name="iChartObjectName">the name of the chart object</param>
        /// <returns>the chart object with the specified name from the chart objects collection. Null if the chart can't be found</returns>
        public IChart GetChart(String iChartObjectName)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    try
                    {
                        // Any failure, including a name that is not found, is swallowed by the
                        // bare catch and returns null.
                        Microsoft.Office.Interop.Excel.ChartObject chartObject = mXlWorksheet.ChartObjects(iChartObjectName);
                        if (chartObject != null)
                        {
                            return new dramevel.ip.bi.pioneer.cofplugin.xlwrap.ChartWrap(chartObject);
                        }
                        return null;
                    }
                    catch
                    {
                        return null;
                    }
                });
        }

        /// <summary>
        /// Deletes this worksheet.
        /// </summary>
        public void Delete()
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                // Deletion errors are logged at FATAL but not rethrown, so the caller cannot tell
                // whether the sheet was actually removed.
                try
                {
                    if (mXlWorksheet != null)
                    {
                        mXlWorksheet.Delete();
                    }
                }
                catch (COMException cex)
                {
                    //this may happen do to UI threading issues, so just log it, but do not throw it
                    CoLogger.Write("COMException when deleting Worksheet", cex, CoLogger.Severity.Critical, null, false);
                }
            });
        }

        /// <summary>
        /// Copies this worksheet after this worksheet.
        /// </summary>
        /// <remarks>It tries to find out the created worksheet after the copy/paste and will return it. This only works
        /// if these worksheets have unique names!</remarks>
        /// <returns>the copied worksheet. Null if the worksheet is not found</returns>
        public IWorksheet Copy()
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                try
                {
                    if (mXlWorksheet == null)
                    {
                        return null;
                    }

                    // there exists no method which returns the created worksheet on a Copy/Paste operation
                    // as workaround we will create a list with all worksheet names and compare them after the copy/paste
                    List<string> worksheetNames = Parent.Worksheets.Cast<IWorksheet>().Select(worksheet => worksheet.Name).ToList();

                    // Passing Type.Missing as Before and this sheet as After places the copy
                    // directly behind the original in the same workbook.
                    mXlWorksheet.Copy(Type.Missing, mXlWorksheet);

                    //find new worksheet
                    IWorksheet createdWorksheet = Parent.Worksheets.Cast<IWorksheet>().FirstOrDefault(worksheet => !worksheetNames.Contains(worksheet.Name));

                    // The found sheet is rewrapped around its Interop worksheet so the caller gets
                    // a plain WorksheetWrap.
                    return createdWorksheet == null ? null : new WorksheetWrap(createdWorksheet.Worksheet);
                }
                catch (COMException cex)
                {
                    //this may happen do to UI threading issues, so just log it, but do not throw it
                    CoLogger.Write("COMException when copying Worksheet", cex, CoLogger.Severity.Critical, null, false);
                    // A COMException during the copy is logged without rethrowing and the caller
                    // receives null, the same result as when no new sheet is found.
                    return null;
                }
            });
        }

        /// <summary>
        /// Calculates a worksheet. Only a sheet that needs calculation will be calculated.
        /// </summary>
        public void Calculate()
        {
            GetOfficeAccessor().AccessXlVoid(() =>
                {
                    if ((mXlWorksheet != null))
                    {
                        mXlWorksheet.Calculate();
                    }
                });
        }

        /// <summary>
        /// Gets the VBA script code. If the worksheet has an associated script, you can read or write the VBA code as a string value
        /// </summary>
        /// <param name="iName">Name of the VBA script macro</param>
        /// <returns>Vba Script macro</returns>
        public string GetScriptText(string iName)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    // The script is looked up once for the check and again below for the read;
                    // when no scripts exist null is returned.
                    if ((mXlWorksheet != null) && (mXlWorksheet.Scripts != null) && (mXlWorksheet.Scripts.Count > 0) && (mXlWorksheet.Scripts.Item(iName) != null))
                    {
                        return mXlWorksheet.Scripts.Item(iName).ScriptText;
                    }
                    return null;
                });
        }

        /// <summary>
        /// Removes an unused script (macro) from an associated worksheet, reduces file size
        /// </summary>
        /// <param name="iName">Name of the VBA script macro</param>
        public void RemoveScriptText(string iName)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
                {
                    // Deletes only when the sheet has scripts and the named script resolves to a
                    // non-null item; otherwise nothing happens.
                    if ((mXlWorksheet != null) && (mXlWorksheet.Scripts != null) && (mXlWorksheet.Scripts.Count > 0) && (mXlWorksheet.Scripts.Item(iName) != null))
                    {
                        mXlWorksheet.Scripts.Item(iName).Delete();
                    }
                });
        }

        /// <summary>
        /// Method to Unprotect a protected Worksheet
        /// </summary>
        /// <param name="iPassword">Password if worksheet is protected</param>
        public void Unprotect(string iPassword)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
                {
                    // Unprotect is only called on a protected sheet, so an unprotected one never
                    // receives a password.
                    if ((mXlWorksheet != null) && (mXlWorksheet.ProtectContents))
                    {
                        mXlWorksheet.Unprotect(iPassword);

                    }
                });
        }

        /// <summary>
        /// Returns a collection of all the Comment objects in the worksheet.
        /// </summary>
        public IComment[] Comments
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    IComment[] comments = null;

                    Microsoft.Office.Interop.Excel.Comments xlComments = mXlWorksheet.Comments;

                    // we can't use linq as the interfaces will not be contravariant, the best we can do is conversion by loop
                    int count = xlComments.Count;
                    comments = new IComment[count];
                    for (int i = 0; i < count; i++)
                    {
                        Microsoft.Office.Interop.Excel.Comment item = xlComments.Item(i + 1);

                        comments[i] = new CommentWrap(item);
                    }

                    return comments;
                });
            }
        }

        /// <summary>
        /// Implements the function of checking object equality.
        /// </summary>
        /// <param name="iFriend">the object to compare with</param>
        /// <returns>true if both objects are equals</returns>
        public override bool Equals(object iFriend)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    // Two wrappers are equal only when they hold the same Interop reference; any
                    // non-WorksheetWrap argument, including null, gives false.
                    if (iFriend is WorksheetWrap)
                    {
                        WorksheetWrap lFriend = (WorksheetWrap)iFriend;

                        return mXlWorksheet == lFriend.mXlWorksheet;
                    }

                    return false;
                });
        }

        /// <summary>
        /// Implements the function to calculate a hash code for this object.
        /// </summary>
        /// <returns>the value of the hash code</returns>
        public override int GetHashCode()
        {
            // The hash comes from the wrapped Interop object so it stays consistent with Equals,
            // which compares those same references.
            return GetOfficeAccessor().AccessXlReturn(() => { return mXlWorksheet.GetHashCode(); });
        }

        /// <summary>
        /// All sheet access is routed through the session's shared office accessor, which is looked
        /// up again on every call.
        /// </summary>
        private CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }

        /// <summary>
        /// Gets The parent workbook of this worksheet.
        /// </summary>
        public IWorkbook Parent
        {
            get
            {
                // The parent is cast with as; if it is not a Workbook, a wrapper around null is
                // returned rather than an exception.
                return GetOfficeAccessor().AccessXlReturn(() => { return new WorkbookWrap(mXlWorksheet.Parent as Microsoft.Office.Interop.Excel.Workbook); });
            }
        }

        /// <summary>
        /// Returns a ChartObjects collection representing all the Chart objects on the current worksheet.
        /// </summary>
        /// <returns>The ChartObjects collection</returns>
        public IEnumerable ChartObjects
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    List<IChart> charts = new List<IChart>();

                    // Each chart is wrapped together with this sheet, unlike GetChart and
                    // AddChart, which pass only the chart object.
                    foreach (Microsoft.Office.Interop.Excel.ChartObject charObject in mXlWorksheet.ChartObjects())
                    {
                        charts.Add(new dramevel.ip.bi.pioneer.cofplugin.xlwrap.ChartWrap(charObject, this));
                    }

                    return charts;
                });
            }
        }

        /// <summary>
        /// Gets or Sets whether or not AutoFilters are on or off.
        /// </summary>
        public bool AutoFilterMode
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => { return mXlWorksheet.AutoFilterMode; });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() => { mXlWorksheet.AutoFilterMode = value; });
            }
        }


        /// <summary>
        /// Gets the AutoFilter for the worksheet.
        /// </summary>
        public IAutoFilter AutoFilter
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    IAutoFilter xlAutoFilter = null;
                    // The filter is only read when AutoFilter mode is on; otherwise null is
                    // returned even if Interop would supply an object.
                    if (mXlWorksheet.AutoFilterMode && mXlWorksheet.AutoFilter != null)
                    {
                        xlAutoFilter = new AutoFilterWrap(mXlWorksheet.AutoFilter);
                    }
                    return xlAutoFilter;
                });
            }
        }
        #endregion

        #endregion IWorksheet Methods
    }
}
