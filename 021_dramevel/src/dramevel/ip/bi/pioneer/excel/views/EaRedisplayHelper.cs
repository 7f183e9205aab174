using System;
using System.Collections;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.views
{
    /// <summary>
    /// Specialized class to be used by <see cref="EaRedisplay"/> which contains common
    /// methods to be used by all the strats.
    /// </summary>
    public class EaRedisplayHelper : IEaRedisplayHelper
    {
        /// <summary>
        /// Application model
        /// </summary>
        private EaModelWbApplication mModelApp;


        /// <summary>
        /// Dictionary to obtain fast the ListObjects by sheets. 
        /// In order to be able to find fast these ListObjects by sheet,
        /// for each sheet a hashtable is created which refers to the profile
        /// order of each List Object and the <see cref="EaRange"/> of each
        /// one. <br></br>
        /// Key: PioneerSheetId, Value: <see cref="IXlListObject"/> and <see cref="EaRange"/>.
        /// </summary>
        private Dictionary<string, List<EaListObjectAndRange>> mSheetToRanges;
        /// <summary>
        /// Map the last cell which is filled with data. This dictionary is used as 
        /// a faster way to retrieve the last Used cell of an <see cref="EaWorksheet"/>. 
        /// It is used when redisplay to know which is the range to consider for cutting 
        /// members in case of varoius providers which occupy different areas of the Worksheet.
        /// In order to skip the last row and last column it is better to inculde another <see cref="EaCell"/>. <br></br>
        /// </summary>
        private Dictionary<string, EaCell> mSheetToLastCell;
        /// <summary>
        /// Dictionary with clean autofilters, i.e. the Top-Left cell of the autofilter is
        /// cleared from eventual autofilter buttons. <br></br>
        /// Key: PioneerSheetId, Value: <see cref="EaRange"/> or null if None. 
        /// This member in combination with <see cref="mSheetToAutoFilterItems"/> defines each 
        /// autofilter.
        /// </summary>
        private Dictionary<string, EaRange> mSheetToAutoFilterRange;


        /// <summary>
        /// Dictionary with clean autofilters, i.e. the Top-Left cell of the autofilter is
        /// does not contain the autofilter buttons. <br></br>
        /// Key: PioneerSheetId, Value: <see cref="EaAutoFilterItems"/> or null if None.
        /// </summary>
        private Dictionary<string, EaAutoFilterItems> mSheetToAutoFilterItems; 

        /// <summary>
        /// A constructor with model application parameter
        /// </summary>
        /// <param name="iModelWbApp"><see cref="EaModelWbApplication"/> the model application</param>
        public EaRedisplayHelper(EaModelWbApplication iModelWbApp)
        {
            mModelApp = iModelWbApp;
        }

        /// <summary>
        /// Initializes some collections needed by EaRedisplay when working.
        /// </summary>
        public void Init()
        {
            // Each sheet's ListObjects are sorted by top-left cell so ClearRange can stop scanning
            // once past the target range.
            TopLeftComparer lComparer = new TopLeftComparer();
            mSheetToRanges = new Dictionary<string, List<EaListObjectAndRange>>();
            mSheetToLastCell = new Dictionary<string, EaCell>();
            mSheetToAutoFilterRange = new Dictionary<string, EaRange>();
            mSheetToAutoFilterItems = new Dictionary<string, EaAutoFilterItems>();

            foreach (EaWorksheet lModelWorksheet in mModelApp.Worksheets)
            {
                // Sheets marked for deletion get no entries, so later lookups by their id throw
                // KeyNotFoundException.
                if (!lModelWorksheet.ToBeDeleted)
                {
                    List<EaListObjectAndRange> lRanges = new List<EaListObjectAndRange>();
                    if (!mSheetToRanges.ContainsKey(lModelWorksheet.PioneerSheetId))
                    {
                        mSheetToRanges.Add(lModelWorksheet.PioneerSheetId, lRanges);
                    }

                    
                    foreach (IListObject lListObject in lModelWorksheet.Worksheet.ListObjects)
                    {
                        EaListObjectAndRange lListObjectAndRange = new EaListObjectAndRange();
                        lListObjectAndRange.EaRange = new EaRange();
                        
                        lListObjectAndRange.EaRange.CreateFromXlRange(lListObject.Range, mModelApp);
                        lListObjectAndRange.ListObject = lListObject;
                        lRanges.Add(lListObjectAndRange);

                        if (lListObject.AutoFilter != null)
                        {
							lListObjectAndRange.AutoFilterItems = lListObject.AutoFilter.GetEaAutoFilterItems();
                        }
                    }

                    lRanges.Sort(lComparer);

                    EaRange lXlRangeLast = new EaRange();
                    

                    // SpecialCells is not used on protected sheets; A1 is taken as the last cell
                    // there.
                    if (lModelWorksheet.Protected == false)
                        lXlRangeLast.CreateFromXlRange(lModelWorksheet.Worksheet.GetCells().SpecialCells(EaXlCellType.xlCellTypeLastCell), mModelApp);
                    else
                        lXlRangeLast.CreateFromXlRange(lModelWorksheet.Worksheet.GetRange("A1"), mModelApp);
					
                    if (!mSheetToLastCell.ContainsKey(lModelWorksheet.PioneerSheetId))
                    {
                        mSheetToLastCell.Add(lModelWorksheet.PioneerSheetId, lXlRangeLast.P);
                    }

                    // Runs for every kept sheet so both autofilter dictionaries hold a key,
                    // possibly null, for each.
                    ResetAutoFilter(lModelWorksheet);
                }
            }
        }
        /// <summary>
        /// Clears a specified range. In this context, clean means that all List Objects, Formats, Values should
        /// be removed. The <paramref name="iRange"/> should remain empty i.e. with all this attributes as
        /// in original state
        /// </summary>
        /// <param name="iRange"><see cref="EaRange"/> to be cleared</param>
        public void ClearRange(EaClearRangeConfig iRange)
        {
            // Nothing is deleted or cleared on a sheet whose contents are protected.
            if (iRange.EaRange.Worksheet.Worksheet.ProtectContents == false)
            {
                List<EaListObjectAndRange> lListObjects = mSheetToRanges[iRange.EaRange.PioneerSheetId];
                List<EaListObjectAndRange> lRemovedListObjects = new List<EaListObjectAndRange>();
                EaRange lLORange;
                
                foreach (EaListObjectAndRange lListObjectAndRange in lListObjects)
                {
                    if (lListObjectAndRange.ListObject != null)
                    {
                        lLORange = lListObjectAndRange.EaRange;
                        // Relies on the top-left sort from Init: once a ListObject starts below
                        // the cleared range's bottom row, none after it can overlap.
                        if (lLORange.P.Row > iRange.EaRange.Q.Row)
                        {
                            break;
                        }

                        if (lLORange.Overlaps(iRange.EaRange))
                        {
                            lListObjectAndRange.ListObject.Delete();
                            lRemovedListObjects.Add(lListObjectAndRange);
                        }
                    }
                }

                // Removal happens after the loop because changing a List during foreach throws.
                foreach (EaListObjectAndRange lListObjectAndRange in lRemovedListObjects)
                {
                    lListObjects.Remove(lListObjectAndRange);
                }

                if (iRange.ClearAll)
                {
                    iRange.EaRange.GetXlRange().Clear();
                }
                else if (iRange.ClearContent)
                {
                    iRange.EaRange.GetXlRange().ClearContents();
                }
            }
        }

        /// <summary>
        /// Updates a dictionary which contains <see cref="IXlListObject"/> which have autofilter conflicts, i.e. have filter buttons 
        /// and have autofiltered items and are row-overlapping with the <paramref name="iRange"/>.
        /// </summary>
        /// <param name="iRange">The <see cref="EaRange"/> from which to search. Autofiltered <see cref="IXlListObject"/>s overlapping with 
        /// this <see cref="EaRange"/> will be returned</param>
        /// <param name="cListObjectsWithFilterConflicts">A dictionary with <see cref="IXlListObject"/>s as keys and values. The dictionary to be updated to contain the 
        /// <see cref="IXlListObject"/>s in conflict. If null, an empty instance of the class is created and updated. </param>
        /// <returns>True if list objects founds. If there is no need to update the autofilter settings in the dictionary (e.g. is udpated)
        /// then False is returned.</returns>
        public bool UpdateListObjectsWithFilterConflicts(EaRange iRange, Dictionary<EaListObjectAndRange, EaListObjectAndRange> cListObjectsWithFilterConflicts)
        {
            bool lResult = false;

            // A dictionary created here is local and lost to the caller; pass a non-null one to
            // receive the conflicts.
            if (cListObjectsWithFilterConflicts == null)
            {
                cListObjectsWithFilterConflicts = new Dictionary<EaListObjectAndRange, EaListObjectAndRange>();
            }

            if (!iRange.Worksheet.ToBeDeleted)
            {
                foreach (EaListObjectAndRange lListObjectAndRange in mSheetToRanges[iRange.Worksheet.PioneerSheetId])
                {
                    if (!cListObjectsWithFilterConflicts.ContainsKey(lListObjectAndRange))
                    {
                        if (lListObjectAndRange.ListObject != null && lListObjectAndRange.ListObject.AutoFilter != null)
                        {
                            if (lListObjectAndRange.AutoFilterItems != null && lListObjectAndRange.AutoFilterItems.IsFiltered())
                            {
                                // Both ranges are collapsed to column 1 so only row overlap
                                // counts, since filtering hides whole rows; e.g. rows 5-9 in D:F
                                // conflict with a filtered table in rows 8-20 of A:B.
                                EaRange lAdaptedRange = iRange.Clone();
                                lAdaptedRange.P.Col = 1;
                                lAdaptedRange.Q.Col = 1;
                                EaRange lLORangeAdapted = lListObjectAndRange.EaRange.Clone();
                                lLORangeAdapted.P.Col = 1;
                                lLORangeAdapted.Q.Col = 1;
                                if (lAdaptedRange.Overlaps(lLORangeAdapted))
                                {
                                    cListObjectsWithFilterConflicts.Add(lListObjectAndRange, lListObjectAndRange);
                                    lResult = true;
                                }
                            }
                        }
                    }
                }
            }

            return lResult;
        }
        /// <summary>
        /// Initializes a dictionary which contains the current autofilters having filter buttons
        /// </summary>
        /// <param name="iWorksheet"></param>
        private void ResetAutoFilter(EaWorksheet iWorksheet)
        {
            // Reset to null first so a sheet without an active autofilter holds no stale range
            // from a previous Init.
            mSheetToAutoFilterRange[iWorksheet.PioneerSheetId] = null;
            mSheetToAutoFilterItems[iWorksheet.PioneerSheetId] = null;

            if (iWorksheet.Worksheet.AutoFilterMode && iWorksheet.Worksheet.AutoFilter != null)
            {
                EaRange lAutoFilterRange = new EaRange();
                lAutoFilterRange.CreateFromXlRange(iWorksheet.Worksheet.AutoFilter.Range, mModelApp);
				
                mSheetToAutoFilterRange[iWorksheet.PioneerSheetId] = lAutoFilterRange;
                mSheetToAutoFilterItems[iWorksheet.PioneerSheetId] = iWorksheet.Worksheet.AutoFilter.GetEaAutoFilterItems();
            }
        }

        /// <summary>
        /// Gets whether there is a autofilter that can potentially conflict if cleaned with the
        /// <paramref name="iRange"/> provided.
        /// </summary>
        /// <param name="iRange"></param>
        /// <returns></returns>
        public bool IsWorksheetAutoFilterConflicting(EaRange iRange)
        {
            bool lResult = false;
            EaWorksheet lWorksheet = iRange.Worksheet;
            if (!lWorksheet.ToBeDeleted)
            {
                if (lWorksheet.Worksheet.AutoFilterMode && lWorksheet.Worksheet.AutoFilter != null)
                {
                    // A filtered autofilter conflicts on any row overlap; an unfiltered one only
                    // when the range fully contains it.
                    if (mSheetToAutoFilterItems[lWorksheet.PioneerSheetId] != null && mSheetToAutoFilterItems[lWorksheet.PioneerSheetId].IsFiltered())
                    {
                        EaRange lAdaptedRange = iRange.Clone();
                        lAdaptedRange.P.Col = 1;
                        lAdaptedRange.Q.Col = 1;
                        EaRange lAFRange = mSheetToAutoFilterRange[lWorksheet.PioneerSheetId];
                        if (lAFRange != null)
                        {
                            EaRange lAFRangeAdapted = lAFRange.Clone();
                            lAFRangeAdapted.P.Col = 1;
                            lAFRangeAdapted.Q.Col = 1;
                            if (lAFRangeAdapted.Overlaps(lAdaptedRange))
                            {
                                lResult = true;
                            }
                        }
                    }
                    else
                    {
                        EaRange lAFRange = mSheetToAutoFilterRange[lWorksheet.PioneerSheetId];
                        if (lAFRange != null)
                        {
                            if (iRange.Contains(lAFRange))
                            {
                                lResult = true;
                            }
                        }
                    }

                }
            }

            return lResult;
        }

        /// <summary>
        /// Adapt the <paramref name="iNewRange"/> so that the new redisplayed <see cref="EaRange"/> is not in any way
        /// touching other contents. 
        /// </summary>
        /// <param name="iNewRange">The <see cref="EaRange"/> to check. Will be changed accordingly if possible <br></br>
        /// CheckRange Can be changed if another member and hierachy in the 
        /// same range has been added, so, there will be an extra row or column which contents
        /// is not allowed to be removed - Variable <paramref name="cSkipLastRowCol"/> is set to true in this case <br></br>
        /// Checkrange is also adapted in some cases, so that the @FilledRange only refers to the
        /// cells to be actually cleared. Check if <paramref name="iNewRange"/> = <paramref name="iOldRange"/> to know if 
        /// this change was done. Also <paramref name="cSkipLastRowCol"/> can be set to true in this case. </param>
        /// <param name="iOldRange">The previous <see cref="EaRange"/> of the provider being redislayed. May be null</param>
        /// <returns>True if something in the range was adapted, i.e. reduced, to avoid touching foreign contents</returns>
        public bool AdaptRangeToNotTouchForeignContent(EaRange iNewRange, EaRange iOldRange)
        {
            bool lResult = false;

            // The retry mode is restored in finally even if a range lookup throws.
            bool lExcelInteropRetryMode = EaSession.Instance.ExcelInteropRetryMode;
            try
            {
                EaSession.Instance.ExcelInteropRetryMode = false;
                EaCell lLastCell;
                EaRange lRange = null;
                int lColOut = -1, lRowOut = -1;

                lLastCell = mSheetToLastCell[iNewRange.PioneerSheetId];
                // Single-cell ranges are never adapted.
                if (iNewRange.Size() > 1)
                {
                    if (iNewRange.P.Row <= lLastCell.Row && iNewRange.P.Col <= lLastCell.Col)
                    {
                        // A last cell of 0,0 means no used area is known, so nothing is cut.
                        if (lLastCell.Row != 0 || lLastCell.Col != 0)
                        {
                            lRange = iNewRange.Clone();
                            // Restricts the check to the used area, since cells beyond the last
                            // used cell hold no foreign content.
                            lRange.CutTo(lLastCell.Col, lLastCell.Row, ref lColOut, ref lRowOut);
                            // New or moved provider: keep only the blank block starting at the
                            // top-left, or shrink to the single top-left cell if that block starts
                            // elsewhere or no blank area exists.
                            if (iOldRange == null || !iOldRange.P.IsEqual(iNewRange.P))
                            {
                                EaRange lBlankRange = EaUtils.GetBlankAreaRowFirst(lRange);
                                if (lBlankRange != null)
                                {
                                    if (!lBlankRange.IsEqual(lRange))
                                    {
                                        lResult = true;
                                        if (lBlankRange.P.IsEqual(lRange.P))
                                        {
                                            lRange.Q.Row = lBlankRange.Q.Row;
                                            lRange.Q.Col = lBlankRange.Q.Col;
                                        }
                                        else
                                        {
                                            lRange.Q.Row = lRange.P.Row;
                                            lRange.Q.Col = lRange.P.Col;
                                        }
                                    }
                                }
                                else
                                {
                                    lRange.Q.Row = lRange.P.Row;
                                    lRange.Q.Col = lRange.P.Col;
                                }
                            }
                            else if (iOldRange.P.IsEqual(lRange.P) && !(iOldRange.Contains(lRange)))
                            {
                                int lValueQCol = lRange.Q.Col;
                                int lValueQRow = iOldRange.Q.Row;
                                if (lRange.Q.Col <= iOldRange.Q.Col)
                                {
                                    lValueQCol = lRange.Q.Col;
                                }
                                else
                                {
                                    // Only the first row right of the old area is checked to
                                    // decide how far columns may grow.
                                    EaRange lSlimRange = lRange.Clone();
                                    lSlimRange.Q.Row = lSlimRange.P.Row;
                                    lSlimRange.P.Col = iOldRange.Q.Col + 1;

                                    EaRange lBlankRange = EaUtils.GetBlankAreaRowFirst(lSlimRange);
                                    if (lBlankRange != null)
                                    {
                                        if (lBlankRange.P.IsEqual(lSlimRange.P))
                                        {
                                            lValueQCol = lBlankRange.Q.Col;
                                        }
                                        else
                                        {
                                            lValueQCol = iOldRange.Q.Col;
                                        }
                                    }
                                    else
                                    {
                                        lValueQCol = iOldRange.Q.Col;
                                    }
                                }

                                if (lValueQCol < lRange.Q.Col)
                                {
                                    lResult = true;
                                }

                                if (lValueQCol > iOldRange.Q.Col)
                                {
                                    EaRange lAuxRange = lRange.Clone();
                                    lAuxRange.P.Col = iOldRange.Q.Col + 1;
                                    lAuxRange.Q.Col = lValueQCol;
                                    EaRange lBlankRange = EaUtils.GetBlankAreaRowFirst(lAuxRange);
                                    if (lBlankRange != null)
                                    {
                                        if (lBlankRange.P.IsEqual(lAuxRange.P))
                                        {
                                            lValueQRow = lBlankRange.Q.Row;
                                        }
                                    }
                                }

                                // Rows grow past the old bottom only if the blank block below
                                // spans the full width.
                                if (lValueQRow == iOldRange.Q.Row && lRange.Q.Row > iOldRange.Q.Row)
                                {
                                    EaRange lAuxRange = lRange.Clone();
                                    lAuxRange.P.Row = iOldRange.Q.Row + 1;
                                    EaRange lBlankRange = EaUtils.GetBlankAreaRowFirst(lAuxRange);
                                    if (lBlankRange != null)
                                    {
                                        if (lBlankRange.P.IsEqual(lAuxRange.P) && lBlankRange.Q.Col == lAuxRange.Q.Col)
                                        {
                                            lValueQRow = lBlankRange.Q.Row;
                                        }
                                        else
                                        {
                                            lValueQRow = iOldRange.Q.Row;
                                        }
                                    }
                                    else
                                    {
                                        lValueQRow = iOldRange.Q.Row;
                                    }
                                }

                                if (lValueQRow < lRange.Q.Row)
                                {
                                    lResult = true;
                                }

                                lRange.Q.Row = lValueQRow;
                                lRange.Q.Col = lValueQCol;
                            }

                            // The bottom-right corner is only moved where the cut or blank check
                            // shortened it, so a range reaching past the used area keeps its
                            // original extent.
                            if (lColOut < 1 || lRange.Q.Col < lLastCell.Col)
                            {
                                iNewRange.Q.Col = lRange.Q.Col;
                            }
                            if (lRowOut < 1 || lRange.Q.Row < lLastCell.Row)
                            {
                                iNewRange.Q.Row = lRange.Q.Row;
                            }
                        }
                    }
                }

                return lResult;
            }
            finally
            {
                EaSession.Instance.ExcelInteropRetryMode = lExcelInteropRetryMode;
            }
        }


        /// <summary>
        /// Specific implementation for EaRange to be sortable allowing Collections.sort to
        /// sort the ranges Top-Left + descending halfsize
        /// </summary>
        [Serializable]
        private class TopLeftComparer : EaCellComparer, IComparer<EaListObjectAndRange>
        {
            /// <summary>
            /// Simply comparesTwo Ranges, return IComparable.CompareTo of the Halfsizes
            /// in reverse order
            /// </summary>
            /// <param name="x"><see cref="EaRange"/></param>
            /// <param name="y"><see cref="EaRange"/></param>
            /// <returns>IC.CompareTo of the Halfsizes in reverse order</returns>
            public new int Compare(EaListObjectAndRange x, EaListObjectAndRange y)
            {				
				// Entries without a range sort to the end.
				if (x.EaRange == null)
				{
					if (y.EaRange == null)
					{
						return 0;
					}
					return 1;
				}
				if (y.EaRange == null)
				{
					return -1;
				}

                return (base.Compare(x.EaRange.P, y.EaRange.P));				
            }
        }

    }
}
