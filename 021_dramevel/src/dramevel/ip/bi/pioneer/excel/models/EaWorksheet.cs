#region Using directives

using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views.grid;
using dramevel.ip.bi.pioneer.excel.xl;
using System;
using System.Collections.Generic;
using System.Diagnostics;

using DrameVel.Cof.Interfaces.Excel;

using System.Linq;

using Marshal = System.Runtime.InteropServices.Marshal;
#endregion

namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// Excel worksheet
    /// </summary>
    /// <remarks>
    /// For performance reasons,the worksheet uses the PioneerSheetId as key,
    /// therefore the access via the key for model items in not possible.
    /// For this reason, the variable mItemsByTopLeft exists, a table containing all model items
    /// sorted by the top left corner of their ranges
    /// </remarks>
    [Serializable]
    [DebuggerDisplay("Name: {Worksheet?.Name}, Visible: {Worksheet?.Visible}")]
    public class EaWorksheet : CrItemContainer
    {
        /// <summary>
        /// Model items sorted by the top left corner of their ranges
        /// </summary>
        public List<IEaItem> ItemsByTopLeft
        {
            get { return this.mItemsByTopLeft; }
            set { this.mItemsByTopLeft = value; }
        }

        /// <summary>
        /// Model items sorted by the top left corner of their ranges
        /// </summary>
        private List<IEaItem> mItemsByTopLeft = new List<IEaItem>();

        /// <summary>
        /// Excel Worksheet object
        /// </summary>
        [NonSerialized]
        private IWorksheet mSheet;

        /// <summary>
        /// Excel Worksheet object
        /// </summary>
        public IWorksheet Worksheet
        {
            get { return this.mSheet; }
        }

        /// <summary>
        /// Cof Excel worksheet object
        /// </summary>
        public DrameVel.Cof.Interfaces.Excel.ICofWorksheet CofWorksheet
        {
            get
            {
                DrameVel.Cof.Interfaces.Excel.ICofWorkbook cofWorkbook = ((EaModelWbApplication)ModelApplication).CofWorkbook;

                // In precalculation mode the sheet wrapper itself is passed to the Cof workbook.
                // Otherwise the underlying Worksheet object is passed.
                if (EaSession.Instance.PrecalculationMode == true)
                {
                    return cofWorkbook.GetSheet(this.mSheet);
                }
                else
                {
                    return cofWorkbook.GetSheet(this.mSheet.Worksheet);
                }
            }
        }

        /// <summary>
        /// Model workbook application object
        /// </summary>
        public EaModelWbApplication ModelWbApplication
        {
            get { return (EaModelWbApplication)this.ModelApplication; }
        }

        /// <summary>
        /// The unique Pioneer Sheet id of the worksheet
        /// </summary>
        public string PioneerSheetId
        {
            get
            {
                // This is loaded lazily from the Excel sheet when the cached id is null or empty.
                if (string.IsNullOrEmpty(this.mPioneerSheetId))
                {
                    this.mPioneerSheetId = this.mSheet.PioneerSheetId;
                }

                return this.mPioneerSheetId;
            }

            set
            {
                // The cached field, the Excel sheet and the container key are all updated
                // together, so lookups by key stay consistent with the sheet.
                this.mPioneerSheetId = value;
                this.mSheet.PioneerSheetId = value;
                this.mKey.StringValue = value;
            }
        }

        /// <summary>
        /// Stores the Excel internal sheet id of the model sheet object
        /// </summary>
        private long mInternalExcelSheetId = 0;

        /// <summary>
        /// Returns the Excel internal sheet id of the model sheet object
        /// </summary>
        public long InternalExcelSheetId
        {
            get
            {
                // A value of 0 means the id is not known yet. It is looked up once through the xll
                // add-in using the "[workbook]sheet" name and then cached. The cached value is not
                // refreshed if the sheet or workbook is renamed later.
                if (this.mInternalExcelSheetId == 0)
                {
                    string name = string.Format("[{0}]{1}", this.ModelWbApplication.Workbook.Name, this.mSheet.Name);
                    this.mInternalExcelSheetId = EaSession.Instance.XllAddin.GetSheetId(name);
                } // if

                return this.mInternalExcelSheetId;
            }
        }

        /// <summary>
        /// The unique Pioneer Sheet id of the worksheet
        /// </summary>
        private string mPioneerSheetId;

        /// <summary>
        /// The visibility of this sheet.
        /// It will be stored and restored after rendering or changing cell content inside the roundtrip
        /// </summary>
        private bool mStoreVisible = false;

        /// <summary>
        /// Stores the state of Excels RTL property. This property
        /// has influence on displaying borders etc.
        /// </summary>
        private bool mStoreRtl = false;

        /// <summary>
        /// Store the current selection
        /// </summary>
        private IRange mStoreSelection = null;

        /// <summary>
        /// Stores the autofilter range
        /// </summary>
        private IRange mStoreAutoFilterRange = null;

        /// <summary>
        /// Stores the autofilter items
        /// </summary>
        private EaAutoFilterItems mStoreAutoFilterItems = null;

        /// <summary>
        /// Stores a table list object each for each autofilter
        /// </summary>
        private Dictionary<EaListObjectAndRange, EaListObjectAndRange> mStoreListObjectAutoFilters = null;

        /// <summary>
        /// Store a sheet zoom
        /// </summary>
        private double mStoreZoom = -1;

        /// <summary>
        /// Indicates if the sheet is to be deleted
        /// </summary>
        private bool mToBeDeleted = false;

        /// <summary>
        /// Indicates if the sheet is to be deleted
        /// </summary>
        public bool ToBeDeleted
        {
            get
            {
                return this.mToBeDeleted;
            }

            set
            {
                this.mToBeDeleted = value;
            }
        }

        /// <summary>
        /// Stores if this sheet object is protected
        /// Nullable because it can be a temp sheet object with LoadingState = needToLoad
        /// </summary>
        private bool? mProtected = null;

        /// <summary>
        /// Stores if this sheet object is protected
        /// Nullable because it can be a temp sheet object with LoadingState = needToLoad
        /// </summary>
        public bool? Protected
        {
            get
            {
                return this.mProtected;
            }
        }

        /// <summary>
        /// Whether the grid shapes are already associated or not
        /// </summary>
        public bool ShapesAssociated
        {
            get
            {
                return this.mShapesAssociated;
            }

            set
            {
                this.mShapesAssociated = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iApp"></param>
        /// <param name="iSheet"></param>
        public EaWorksheet(EaModelWbApplication iApp, IWorksheet iSheet)
              : base(iApp, iSheet.PioneerSheetId)
        {
            this.mSheet = iSheet;

            // The key is taken from the base class, which was built from iSheet.PioneerSheetId, so
            // the cached id matches the container key.
            this.mPioneerSheetId = this.mKey.StringValue;

            this.mShapes = new EaShapes(this);
        }

        /// <summary>
        /// Returns the display text for the outline view
        /// </summary>
        public override string GetDisplayText()
        {
            if (ToBeDeleted == false && mSheet != null)
            {
                return mSheet.Name;
            }
            else
            {
                return base.GetDisplayText();
            }
        }

        /// <summary>
        /// Object type for the outline text.
        /// </summary>
        public override string GetObjectType()
        {
            return CoLanguageOptions.GetLocalizedText("lbl.SheetLocation", "Sheet");
        }

        /// <summary>
        /// Returns an item chart by the ChartObjectName
        /// </summary>
        public EaItemChart GetChartItemByChartObjectName(string iObjectName)
        {
            EaItemChart ret = null;
            EaItemChart item;
            // This returns the first chart item with the given object name, or null when there is
            // none.
            foreach (CrModelItem mi in this.ItemList)
            {
                item = mi as EaItemChart;
                if (item != null && item.Chart.ChartObjectName == iObjectName)
                {
                    ret = item;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Delete the model sheet object
        /// </summary>
        public override void Delete()
        {
            // Delete runs only once. It removes the sheet from the item manager before the base
            // class deletes its items; the sheet is released after that.
            if (Deleted == false)
            {
                ((EaModelWbApplication)this.ModelApplication).ItemManager.RemoveContainer(this.mSheet);
                base.Delete();
                this.Release();
            }
        }

        /// <summary>
        /// Release the sheet object
        /// </summary>
        public override void Release()
        {
            base.Release();

            this.ItemsByTopLeft.Clear();
        }

        /// <summary>
        /// Make a sorted list with the topLeft coordinates of the model items
        /// </summary>
        public void SortItems()
        {
            // A new list is built on every call, so a list reference obtained earlier through
            // ItemsByTopLeft is not updated. Every item must implement IEaItem, or the cast
            // throws.
            this.mItemsByTopLeft = new List<IEaItem>();

            foreach (CrModelItem mi in this.ItemList)
            {
                this.mItemsByTopLeft.Add((IEaItem)mi);
            }

            this.mItemsByTopLeft.Sort(this.mTopLeftComparer);
        }

        /// <summary>
        /// Comparer Object for sorting EaRanges
        /// </summary>
        private EaTopLeftComparer mTopLeftComparer = new EaTopLeftComparer();

        /// <summary>
        /// Comparer object for sorting vertical ranges
        /// </summary>
        private EaCellComparer mCellComparer = new EaCellComparer();

        /// <summary>
        /// List of ranges for the display
        /// </summary>
        /// <param name="iNewList"></param>
        /// <param name="oEaItemCuttingEnums"></param>
        public List<EaRange> RangeCalcForDisplay(List<EaRange> iNewList, out List<EaItemCuttingEnum> oEaItemCuttingEnums)
        {
            EaItemCutter itemCutter = new EaItemCutter(this);
            return itemCutter.RangeCalcForDisplay(iNewList, out oEaItemCuttingEnums);
        }

        /// <summary>
        /// Adds a new model item
        /// </summary>
        /// <param name="iItem"></param>
        public void AddItem(CrModelItem iItem)
        {
            this.ModelWbApplication.ItemManager.AddItem(iItem, Worksheet);
        }

        /// <summary>
        /// Associate grid shapes
        /// </summary>
        /// <returns>Shapes whose names were already associated</returns>
        public IList<IShape> AssociateShapes()
        {
            IList<IShape> ret = new List<IShape>();

            // Association runs only once per roundtrip. The flag starts as true, so nothing
            // happens until some caller sets ShapesAssociated to false.
            if (this.mShapesAssociated)
            {
                return ret;
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoTicker.StartTime("EaWorksheet.AssociateShapes");
            }

            // Grids that share a ShapeIdString are looked up by the first one found, because later
            // duplicates are skipped.
            var iHtmlGridIdToGridLookup = new Dictionary<string, EaItemGrid>();
            foreach (CrModelItem mi in this.ItemList)
            {
                if (mi is EaItemGrid itemGrid && !iHtmlGridIdToGridLookup.ContainsKey(itemGrid.ShapeIdString))
                {
                    iHtmlGridIdToGridLookup.Add(itemGrid.ShapeIdString, itemGrid);
                }
            }

            if (this.Worksheet.Shapes != null)
            {
                foreach (IShape shape in this.Worksheet.Shapes)
                {
                    string shapeName = shape.Name;
                    string[] parts = shapeName.Split('_');

                    // If found grid related shape
                    if (parts.Length > 2) // <siteId>_<gridId>_<face_name>
                    {
                        // Determine grid ID
                        string iGridId = parts[0] + "_" + parts[1];
                        // Find associated grid
                        if (iHtmlGridIdToGridLookup.TryGetValue(iGridId, out EaItemGrid grid))
                        {
                            if (grid?.ShapeDic != null)
                            {
                                // A shape whose name is already in the grid's dictionary is not
                                // added again. It is returned to the caller instead.
                                if (grid.ShapeDic.ContainsKey(shapeName))
                                {
                                    CoLogger.Write("Shape name " + shapeName + " already exists", CoLogger.Severity.Information);
                                    ret.Add(shape);
                                }
                                else
                                {
                                    grid.ShapeDic.Add(shapeName, shape);
                                }
                            }
                        }
                    }
                }
            }

            // The flag is set even when the sheet has no shapes, so a later call returns an empty
            // list without scanning again.
            this.mShapesAssociated = true;

            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                string msg = string.Format("{1}: EaWorksheet.AssociateShapes() for {0}", this.Worksheet.Name, CoTicker.EndTime("EaWorksheet.AssociateShapes"));
                CoLogger.Write(msg, CoLogger.Severity.Information);
            }

            return ret;
        }

        /// <summary>
        /// Store whether the grid shapes are already associated or not
        /// </summary>
        private bool mShapesAssociated = true;

        public EaShapes GetShapesOfCurrentRoundtrip()
        {
            return mShapes;
        }

        /// <summary>
        /// Storage for the grid shapes of the current roundtrip 
        /// </summary>
        private EaShapes mShapes;

        #region sheet states
        /// <summary>
        /// First store settings that could be changed by screen beautification.
        /// </summary>
        public void StoreState()
        {
            // Previous stored values are cleared first, so a restore never reuses state from an
            // earlier roundtrip.
            this.mStoreAutoFilterRange = null;
            this.mStoreAutoFilterItems = null;
            this.mStoreListObjectAutoFilters = null;
            this.mStoreSelection = null;
            this.mStoreZoom = -1;

            mProtected = this.Worksheet.ProtectContents;
            this.mStoreRtl = this.Worksheet.DisplayRightToLeft;
            mStoreVisible = this.Worksheet.Visible;
            // Selection and zoom can only be read from the active window, so a visible sheet is
            // activated first. For hidden sheets the zoom stays at -1, which means none was
            // stored.
            if (this.Worksheet.Visible == true)
            {
                this.Worksheet.Activate();
                this.mStoreSelection = this.Worksheet.Application.SelectionAsRange;
                IWindow window = EaSession.Instance.XlApplication.ActiveWindow;
                this.mStoreZoom = (double)window.Zoom;
            }

            // Right-to-left display is switched off during the roundtrip, because it affects how
            // borders are drawn. SwitchToStoredState turns it back on.
            if (this.mStoreRtl == true)
            {
                this.Worksheet.DisplayRightToLeft = false;
            };
        }

        /// <summary>
        /// Stores the existing autofilter for recovering, if the user will sort a iPioneer table
        /// </summary>
        /// <param name="iConflictingWorksheetAutoFilter"></param>
        /// <param name="iConflictingListObjectsWithAutoFilter"></param>
        public void StoreAutoFilter(bool iConflictingWorksheetAutoFilter, Dictionary<EaListObjectAndRange, EaListObjectAndRange> iConflictingListObjectsWithAutoFilter = null)
        {
            bool backToTemporarySheet = false;

            // Autofilter set with sheet.Autofilter
            if (iConflictingWorksheetAutoFilter == true)
            {
                if (this.Worksheet.AutoFilterMode == true && this.Worksheet.AutoFilter != null)
                {
                    backToTemporarySheet = true;
                    mStoreAutoFilterItems = this.Worksheet.AutoFilter.GetEaAutoFilterItems();
                    // A worksheet autofilter that actually filters is always stored and removed.
                    // One that does not filter is removed only when an item's range contains the
                    // filter range. Otherwise it is left in place and its stored items are
                    // dropped.
                    if (mStoreAutoFilterItems.IsFiltered() == true)
                    {
                        this.mStoreAutoFilterRange = this.Worksheet.AutoFilter.Range;
                        this.Worksheet.AutoFilterMode = false;
                    }
                    else
                    {
                        // Remove the autofilter later after saving the autofilter, if the autofilter range is bigger than the ea range
                        bool range = true;
                        EaRange eaRange = new EaRange();
                        eaRange.CreateFromXlRange(this.Worksheet.AutoFilter.Range, this.ModelWbApplication);
                        foreach (IEaItem iEaItem in ItemsByTopLeft)
                        {
                            if(iEaItem.EaRange.Contains(eaRange))
                            {
                                range = false;
                                this.mStoreAutoFilterRange = this.Worksheet.AutoFilter.Range;
                                this.Worksheet.AutoFilterMode = false;
                                break;
                            }
                        }

                        if (range == true)
                        {
                            mStoreAutoFilterItems = null;
                        }
                    }
                }
            }

            // AutoFilter set with table list objects
            if (iConflictingListObjectsWithAutoFilter != null && iConflictingListObjectsWithAutoFilter.Count > 0)
            {
                // Each list object is stored once. A list object already stored from an earlier
                // call is neither stored nor unfiltered again.
                if (mStoreListObjectAutoFilters == null)
                {
                    mStoreListObjectAutoFilters = new Dictionary<EaListObjectAndRange, EaListObjectAndRange>();
                }

                foreach (EaListObjectAndRange var in iConflictingListObjectsWithAutoFilter.Keys)
                {
                    if (mStoreListObjectAutoFilters.ContainsKey(var) == false)
                    {
                        mStoreListObjectAutoFilters.Add(var, var);
                        var.ListObject.AutoFilter.ShowAllData();
                        backToTemporarySheet = true;
                    }
                }
            }

            // Screen updating is turned on and then back to its old value, which makes Excel
            // refresh the display after filters were removed.
            if (backToTemporarySheet == true)
            {
                bool state = EaSession.Instance.XlApplication.ScreenUpdating;
                EaSession.Instance.XlApplication.ScreenUpdating = true;
                EaSession.Instance.XlApplication.ScreenUpdating = state;
            }
        }

        /// <summary>
        /// Stores the changes done by screen beautification
        /// </summary>
        public void SwitchToStoredState()
        {
            // RTL is restored only when it was on before, because StoreState only ever switches it
            // off.
            if (mStoreRtl == true)
            {
                this.Worksheet.DisplayRightToLeft = mStoreRtl;
            }

            // A sheet that was visible is activated again and gets back its selection and zoom. A
            // sheet that was hidden is hidden again if the roundtrip made it visible.
            if (mStoreVisible == true)
            {
                this.Worksheet.Activate();
                if (mStoreSelection != null)
                {
                    mStoreSelection.Select();
                }

                this.RestoreZoom();
            }
            else
            {
                if(this.Worksheet.Visible == true)
                {
                    this.Worksheet.Visible = false;
                }
            }

            bool? saveScreenUpdating = null;
            // Screen updating is turned on while autofilters are set again, and the previous
            // setting is put back afterwards. The old value is only saved when there is a filter
            // to restore.
            if ((this.mStoreAutoFilterRange != null && this.mStoreAutoFilterItems != null) || this.mStoreListObjectAutoFilters != null)
            {
                saveScreenUpdating = EaSession.Instance.XlApplication.ScreenUpdating;
                EaSession.Instance.XlApplication.ScreenUpdating = true;
            }
            // A worksheet autofilter needs both the stored range and the stored items. After
            // StoreAutoFilter dropped the items, nothing is restored here.
            if (this.mStoreAutoFilterRange != null && this.mStoreAutoFilterItems != null)
            {
                this.mStoreAutoFilterRange.SetAutoFilter(this.mStoreAutoFilterItems);
            }
            if (this.mStoreListObjectAutoFilters != null)
            {
                foreach (var item in this.mStoreListObjectAutoFilters)
                {
                    item.Key.EaRange.GetXlRange().SetAutoFilter(item.Key.AutoFilterItems);
                }
            }
            if (saveScreenUpdating != null)
            {
                EaSession.Instance.XlApplication.ScreenUpdating = (bool)saveScreenUpdating;
            }
        }

        /// <summary>
        /// Restore the active zoom to the zoom before the roundtrip.
        /// </summary>
        /// <returns>Returns true if the zoom was changed</returns>
        public bool RestoreZoom()
        {
            bool ret = false;
            // A zoom of -1 means none was stored. 100 is skipped because ResetZoom leaves the
            // window at 100, so only other values need setting back.
            if (this.mStoreZoom > 0)
            {
                this.Worksheet.Activate();
                IWindow window = EaSession.Instance.XlApplication.ActiveWindow;
                if (this.mStoreZoom.CompareTo(100) != 0 && this.mStoreZoom.CompareTo(-1) != 0 && window != null)
                {
                    window.Zoom = this.mStoreZoom;
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Set the zoom of the roundtrip back to 100.
        /// </summary>
        public void ResetZoom()
        {
            // Zoom is reset only for sheets that were visible when the state was stored. A stored
            // zoom of 100 or -1 leaves the window as it is.
            if (this.mStoreVisible == true)
            {
                this.Worksheet.Activate();
                IWindow window = EaSession.Instance.XlApplication.ActiveWindow;
                // resetting the Zoom to 100 to avoid roundings
                if (this.mStoreZoom.CompareTo(100) != 0 && this.mStoreZoom.CompareTo(-1) != 0 && window != null)
                {
                    window.Zoom = 100d;
                }
            }
        }
        #endregion

        /// <summary>
        /// Limit of the array number in VBA
        /// </summary>
        private const int MAX_ARRAY_SIZE_VBA = 65536;

        /// <summary>
        /// xll Ranges apply for styles only
        /// </summary>
        /// <param name="iXllRangeDef"></param>
        /// <param name="iStyleName"></param>
        public void XllApplyStyles(EaXllRangesDefBase iXllRangeDef, string iStyleName)
        {
            // When xll rendering is turned off in the configuration, nothing is styled and the
            // call returns at once.
            if (new UtilitiesConfiguration().TurnOffxllRendering.Value == true)
            {
                return;
            }

            // Up to MAX_ARRAY_SIZE_VBA (65536) ranges go to the native helper in one call; larger
            // definitions are split into batches of at most that many entries, because the helper
            // takes arrays no longer than the VBA limit.
            if (iXllRangeDef.FirstCol.Count <= EaWorksheet.MAX_ARRAY_SIZE_VBA)
            {
                EaSession.Instance.XlApplication.Run("ApplyStyleForRanges", this.InternalExcelSheetId,
                                                                     iStyleName,
                                                                     iXllRangeDef.FirstCol.ToArray(),
                                                                     iXllRangeDef.FirstRow.ToArray(),
                                                                     iXllRangeDef.LastCol.ToArray(),
                                                                     iXllRangeDef.LastRow.ToArray()
                                            );
            }
            else
            {
                // The four lists are filled in step by index, so entry i of each list describes
                // the same range. FirstRow, LastCol and LastRow must hold at least as many entries
                // as FirstCol.
                List<int> first_Col = new List<int>();
                List<int> first_Row = new List<int>();
                List<int> last_Col = new List<int>();
                List<int> last_Row = new List<int>();

                for (int i = 0; i < iXllRangeDef.FirstCol.Count; i++)
                {
                    first_Col.Add(iXllRangeDef.FirstCol[i]);
                    first_Row.Add(iXllRangeDef.FirstRow[i]);
                    last_Col.Add(iXllRangeDef.LastCol[i]);
                    last_Row.Add(iXllRangeDef.LastRow[i]);

                    // A full batch is sent and the lists are cleared. For example, 140000 ranges
                    // give calls of 65536, 65536 and 8928 entries.
                    if (first_Col.Count == EaWorksheet.MAX_ARRAY_SIZE_VBA)
                    {
                        EaSession.Instance.XlApplication.Run("ApplyStyleForRanges", this.InternalExcelSheetId,
                                                                     iStyleName,
                                                                     first_Col.ToArray(),
                                                                     first_Row.ToArray(),
                                                                     last_Col.ToArray(),
                                                                     last_Row.ToArray()
                                                );
                        first_Col.Clear();
                        first_Row.Clear();
                        last_Col.Clear();
                        last_Row.Clear();
                    }
                }

                // This sends the rest that did not fill a batch. When the count is an exact
                // multiple of the limit the lists are empty here and no extra call is made.
                if (first_Col.Count > 0)
                {
                    EaSession.Instance.XlApplication.Run("ApplyStyleForRanges", this.InternalExcelSheetId,
                                                                     iStyleName,
                                                                     first_Col.ToArray(),
                                                                     first_Row.ToArray(),
                                                                     last_Col.ToArray(),
                                                                     last_Row.ToArray()
                                        );
                }
            }
        }

        /// <summary>
        /// xllApply Formats and Styles for given Ranges
        /// </summary>
        /// <param name="iXllRangeDef"></param>
        /// <param name="xlRange"></param>
        public void XllApplyFormats(EaXllRangesDefFormat iXllRangeDef, IRange xlRange = null)
        {
            if (new UtilitiesConfiguration().TurnOffxllRendering.Value == true)
            {
                return;
            }

            string formatString = iXllRangeDef.FormatString;
            // The format string is compared without regard to case. "General" is sent as an empty
            // string to the helper.
            if (string.Compare(formatString, "General", true) == 0)
            {
                formatString = "";
            }

            // The optional range is selected before the helper runs, so the Excel selection
            // changes as a side effect of formatting.
            if (xlRange != null)
            {
                xlRange.Select();
            }

            // This threshold is one lower than in XllApplyStyles, so a definition of exactly 65536
            // ranges takes the batched path. That path still sends batches of the full 65536
            // entries.
            if (iXllRangeDef.FirstCol.Count <= EaWorksheet.MAX_ARRAY_SIZE_VBA - 1)
            {
                EaSession.Instance.XlApplication.Run("FormatNumberForRanges", this.InternalExcelSheetId,
                                                                     formatString,
                                                                     iXllRangeDef.FirstCol.ToArray(),
                                                                     iXllRangeDef.FirstRow.ToArray(),
                                                                     iXllRangeDef.LastCol.ToArray(),
                                                                     iXllRangeDef.LastRow.ToArray()
                                            );
            }
            else
            {
                List<int> first_Col = new List<int>();
                List<int> first_Row = new List<int>();
                List<int> last_Col = new List<int>();
                List<int> last_Row = new List<int>();

                for (int i = 0; i < iXllRangeDef.FirstCol.Count; i++)
                {
                    first_Col.Add(iXllRangeDef.FirstCol[i]);
                    first_Row.Add(iXllRangeDef.FirstRow[i]);
                    last_Col.Add(iXllRangeDef.LastCol[i]);
                    last_Row.Add(iXllRangeDef.LastRow[i]);

                    if (first_Col.Count == EaWorksheet.MAX_ARRAY_SIZE_VBA)
                    {
                        EaSession.Instance.XlApplication.Run("FormatNumberForRanges", this.InternalExcelSheetId,
                                                                     formatString,
                                                                     first_Col.ToArray(),
                                                                     first_Row.ToArray(),
                                                                     last_Col.ToArray(),
                                                                     last_Row.ToArray()
                                                );
                        first_Col.Clear();
                        first_Row.Clear();
                        last_Col.Clear();
                        last_Row.Clear();
                    }
                }

                if (first_Col.Count > 0)
                {
                    EaSession.Instance.XlApplication.Run("FormatNumberForRanges", this.InternalExcelSheetId,
                                                                     formatString,
                                                                     first_Col.ToArray(),
                                                                     first_Row.ToArray(),
                                                                     last_Col.ToArray(),
                                                                     last_Row.ToArray()
                                        );
                }
            }
        }

        /// <summary>
        /// xllSelect a single cell
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        public void XllSelect(int col, int row)
        {
            if (new UtilitiesConfiguration().TurnOffxllRendering.Value == true)
            {
                return;
            }

            // The helper takes arrays of ranges, so a single cell is sent as one range whose first
            // and last column and row are the same.
            List<int> first_Col = new List<int>();
            List<int> last_Col = new List<int>();
            List<int> first_Row = new List<int>();
            List<int> last_Row = new List<int>();

            first_Col.Add(col);
            last_Col.Add(col);
            first_Row.Add(row);
            last_Row.Add(row);

            EaSession.Instance.XlApplication.Run("SelectRanges", this.InternalExcelSheetId, first_Col.ToArray(), first_Row.ToArray(), last_Col.ToArray(), last_Row.ToArray());
        }

        /// <summary>
        /// Indicates whether sheet contents could possibly be modified by iPioneer
        /// </summary>
        /// <returns></returns>
        public bool CanAoContentBeCreated()
        {
            bool ret;
            try
            {
                ret = false;

                ICofWorksheet cofWorksheet = this.CofWorksheet;

                // An AO sheet can always be changed. A neutral sheet can be changed only while its
                // contents are unprotected. Any other type cannot be changed.
                bool isAOSheet =
                    (cofWorksheet.WorksheetType == LoaderGlobals.AoWorksheetType) ? true :
                    (cofWorksheet.WorksheetType == CofWorksheetTypeGlobals.NeutralWorksheetType) ? !((dynamic)cofWorksheet.Worksheet).ProtectContents :
                    false;

                if (isAOSheet)
                {
                    ret = true;
                }
            }
            catch (Exception)
            {
                // Should not happen, but if it does, be more careful
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Count Fact or Graphic Items
        /// </summary>
        /// <returns></returns>
        public int CountOfInSheetItems()
        {
            int count = 0;
            foreach (CrModelItem mi in this.ItemList)
            {
                // Only fact items and grid items are counted. Charts and other item types are not
                // included.
                if (mi is EaFddItem || mi is EaItemGrid)
                {
                    count += 1;
                }
            }

            return count;
        }
    }
}
