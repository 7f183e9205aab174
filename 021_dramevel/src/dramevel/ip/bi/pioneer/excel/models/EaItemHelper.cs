using dramevel.ip.bi.pioneer.common.Logging;
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Logging;
using System.Linq;

namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// Keeps the range state of one item and the workbook name that marks it, built from the item's
    /// NamePrefix followed by its key.
    /// </summary>
    [Serializable]
    public class EaItemHelper
    {
        //--------------------------------------------------------------------------------

        private IEaItemWithNamedRange mItem;

        //--------------------------------------------------------------------------------

        private EaRange mEaRange;

        /// <summary>
        /// Requested range, which may be endless; when EaRange is still null, setting this also
        /// seeds EaRange with the same object.
        /// </summary>
        private EaRange mEaRangeRequested;

        /// <summary>
        /// Plain holders: unlike EaRange and EaRangeRequested, setting this or EaRangeNew raises no
        /// events and touches no workbook name.
        /// </summary>
        private EaRange mEaRangeRequired;

        private EaRange mEaRangeNew;

        //--------------------------------------------------------------------------------

        public EaItemHelper(IEaItemWithNamedRange iItem)
        {
            mItem = iItem;
        }

        //--------------------------------------------------------------------------------

        public IEaItemWithNamedRange Item
        {
            get { return mItem; }
            set { mItem = value; }
        }

        //--------------------------------------------------------------------------------

        public EaRange EaRange
        {
            get
            {
                return mEaRange;
            }
            // Does nothing when the value equals the current range, so repeated sets raise no
            // events and do not rewrite the name. Listeners get the new value before the change
            // and a clone of the old value after it, so later changes to the range cannot alter
            // that old value. Setting null raises both events but leaves the workbook name as it
            // is.
            internal set // range should be set physically when view is written, either directly or via name when view is rendered.
            {
                // if set to req endless, we do not need to have 2 range objects. range endless should be marked as valid.  
                if (mEaRange == null || !mEaRange.IsEqual(value))
                {
                    EaRange lOldValue = null;
                    if (mEaRange != null)
                    {
                        lOldValue = mEaRange.Clone();
                    }

                    // notify about changes to Range for anyone listening
                    Item.OnModelChangedEvent(new EaItemEvents.EventArgs(EaItemEvents.EventType.RangeBeforeChange, Item, value));

                    // create new range
                    mEaRange = value;

                    // Force name with new Range
                    if (value != null)
                    {
                        // Force the name.
                        ForceNameWithRange(mEaRange);
                    }

                    // notify about changes to Range for anyone listening
                    Item.OnModelChangedEvent(new EaItemEvents.EventArgs(EaItemEvents.EventType.RangeChanged, Item, lOldValue));
                }
            }
        }

        //--------------------------------------------------------------------------------

        /// <summary>
        /// This is the range that finally should be used, mEaRange is only the calculated range.
        /// </summary>
        public EaRange EaRangeRequested
        {
            get
            {
                return mEaRangeRequested;
            }
            // Unlike the EaRange setter, this passes the old value itself rather than a clone; like
            // it, it calls ForceNameWithRange only for a non-null value. The RangeRequestedChanged event fires
            // only after any seeding of EaRange, so its own events fire inside this pair.
            internal set // the assumption that the requested range is always determined by desing time code is wrong. Non-Interactive ranges may have interactive-only endlessness
            // additionally a non-interactive view may show a data depending endlessness when datasource is reassigned or changed to interactive.
            {
                EaRange lOldValue = mEaRangeRequested;
                if (mEaRangeRequested == null || !mEaRangeRequested.IsEqual(value))
                {
                    // notify about changes to Range for anyone listening
                    Item.OnModelChangedEvent(new EaItemEvents.EventArgs(EaItemEvents.EventType.RangeRequestedBeforeChange, Item, value));

                    // this actually sets the range, that might be endless
                    mEaRangeRequested = value;

                    // Force name with new Range                
                    // Force the name.
                    if (mEaRangeRequested != null)
                    {
                        ForceNameWithRange(mEaRangeRequested);
                    }

                    // if range is null, set it to the requested value
                    if (EaRange == null)
                    {
                        // calling setter of EARange 
                        EaRange = mEaRangeRequested;
                    }

                    // notify about changes to Range for anyone listening
                    Item.OnModelChangedEvent(new EaItemEvents.EventArgs(EaItemEvents.EventType.RangeRequestedChanged, Item, lOldValue));

                }
            }
        }

        //--------------------------------------------------------------------------------

        public EaRange EaRangeRequired
        {
            get
            {
                return mEaRangeRequired;
            }
            internal set
            {
                mEaRangeRequired = value;
            }
        }

        //--------------------------------------------------------------------------------

        public EaRange EaRangeNew
        {
            get
            {
                return mEaRangeNew;
            }
            internal set
            {
                mEaRangeNew = value;
            }
        }

        //--------------------------------------------------------------------------------

        private void ForceNameWithRange(EaRange iEaRange)
        {
            // The name is read from both the Names cache and the workbook: an existing name is
            // reused only when the cache lists it, so a stale cache entry never stops a new name
            // from being added.
            String lName = mItem.NamePrefix + Item.Key.StringValue;

            // this is necessary due to the problem that if a command fails, some name that is only used in cache instead of workbook persists in cache and for this command this problem will be prevented
            EaNames lCacheNames = ((IEaItem)Item).ModelWbApplication.Names;

            List<String> lList = lCacheNames.GetListOfNames();

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write(lName, CoLogger.Severity.Verbose, null);
                CoLogger.Write("EaNames=" + lCacheNames, CoLogger.Severity.Verbose, null);
                CoLogger.Write(lList == null || lList.Count == 0 ? "lList is empty" : "lList=" + String.Join(";", lList.ToArray()), CoLogger.Severity.Verbose, null);
            }

            bool lNameCreationNeeded = true;
            IName lIName = null;

            // A name listed in the cache but missing from the workbook is added again.
            if (((IEaItem)Item).ModelWbApplication.Workbook.Names.Count > 0 && lList != null && lList.Contains(lName))
            {
                lIName = ((IEaItem)Item).ModelWbApplication.Workbook.Names.GetItem(lName);

                // In spite of its name, this flag is true when the addresses differ, and then the
                // name is deleted and added again. If reading the address throws, for example
                // because the sheet is gone, it stays true and the name is rebuilt.
                bool lAddressSame = true;
                try
                {
                    lAddressSame = lIName == null || !lIName.Range.Address.Equals(iEaRange.GetXlRange().Address);
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    // Trying to Access Range if range does not point to a valid sheet anymore => resulting in
                    // 'System.Runtime.InteropServices.COMException' in mscorlib.dll
                    // we should do nothing.
                }

                if (lAddressSame)
                {
                    if (lIName != null)
                    {
                        lIName.Delete();
                    }
                }
                else
                {
                    lNameCreationNeeded = false;
                }
            }

            // if( lIName == null ) stuff removed, because when names are duplicated, excel adds a index at the end.
            if (lNameCreationNeeded)
            {
                lIName = ((IEaItem)Item).ModelWbApplication.Workbook.Names.Add(lName, iEaRange.GetXlRange());
            }

            // Excel may store an added name under a different text, for example with an index
            // appended when the name is duplicated. In that case it is deleted and added once
            // more, with no further check.
            if (lIName != null && !String.Equals(lIName.Name, lName))
            {
                CoLogger.Write("Created Name not created as \"" + lName +
                               "\", Delete and Add again.", CoLogger.Severity.Verbose, null);

                // no exception handling necessary since col/row numbers are correct.
                lIName.Delete();

                lIName = ((IEaItem)Item).ModelWbApplication.Workbook.Names.Add(lName, iEaRange.GetXlRange());

            }
        }

        //--------------------------------------------------------------------------------
        public bool SyncRange(ref bool cNamedRangeChanged, IRange iXlRange, EaMultiRange iTarget)
        {
            // Returns true when nothing needs to be done or the names could not be read. Returns
            // false when the name is missing, the target sheet type is not compatible, or a COM
            // call fails, so the caller can then fall back to another way of syncing.
            bool lResult = true;

            String lName = mItem.NamePrefix + Item.Key.StringValue;
            IName lIName = null;

            try
            {
                if (((IEaItem)Item).ModelWbApplication.Names.GetListOfNames().Contains(lName))
                {
                    // Access to the name may collapse due to deleted sheet
                    try
                    {
                        lIName = ((IEaItem)Item).ModelWbApplication.Workbook.Names.GetItem(lName);
                    }
                    catch (COMException lCOMException)
                    {
                        CoLogger.Write(lCOMException, CoLogger.Severity.Error, null);
                        // The outer try keeps a default of true so that a failure while reading
                        // the names counts as "nothing changed".
                        lResult = true;
                    }

                    if (lIName != null)
                    {
                        try
                        {
                            if (iTarget != null)
                            {
                                IRange lXlTargetRange = lIName.Range;

                                string lWorksheetName = lXlTargetRange.Worksheet.Name;

                                // FirstOrDefault returns null when no model worksheet matches, and
                                // the sheet is then treated as not compatible.
                                EaWorksheet lEaWorksheet = ((IEaItem)Item).ModelWbApplication.Worksheets.FirstOrDefault(x => x.Worksheet.Name == lWorksheetName);

                                if (lEaWorksheet != null && (lEaWorksheet.CofWorksheet.WorksheetType is AoWorksheetType || lEaWorksheet.CofWorksheet.WorksheetType is NeutralCofWorksheetType))
                                {
                                    // Moving sheet to different worksheet
                                    EaWorksheet lMewEaWorksheet = ((IEaItem)Item).ModelWbApplication.ItemManager.GetEaWorksheetByXlSheet(lXlTargetRange.Worksheet);

                                    // The clone is taken before the position is overwritten, for
                                    // two uses: detecting a change and telling SyncItemLocation
                                    // where the item used to be.
                                    EaRange lEaOldEaRange = mEaRange.Clone();

                                    // attention the old can become indefined (sec call of GetWorksheet returns null)
                                    mEaRange.ForceWorkSheet(lMewEaWorksheet);
                                    // The range is copied in place from the name's current extent,
                                    // both corners, so every other holder of mEaRange sees the
                                    // move.
                                    mEaRange.P.Col = lXlTargetRange.Column;
                                    mEaRange.P.Row = lXlTargetRange.Row;
                                    mEaRange.Q.Col = lXlTargetRange.LastColumn;
                                    mEaRange.Q.Row = lXlTargetRange.LastRow;

                                    if (!lEaOldEaRange.IsEqual(mEaRange))
                                    {
                                        cNamedRangeChanged = true;
                                        // Move requested and requiered Range as well
                                        if (mEaRangeRequested != null)
                                        {
                                            // The requested and required ranges only move to the
                                            // new top-left and keep their own size. Example: P
                                            // moving from (2,3) to (5,7) puts each of them at
                                            // column 5, row 7.
                                            mEaRangeRequested.MoveTo(mEaRange.P.Col, mEaRange.P.Row);
                                            mEaRangeRequested.ForceWorkSheet(lMewEaWorksheet);
                                        }
                                        if (mEaRangeRequired != null)
                                        {
                                            mEaRangeRequired.MoveTo(mEaRange.P.Col, mEaRange.P.Row);
                                            mEaRangeRequired.ForceWorkSheet(lMewEaWorksheet);
                                        }

                                        ((EaItemManager)((ModelApplicationBase)((ICrModel)Item).ModelApplication).ItemManager).SyncItemLocation(mItem, lEaOldEaRange);
                                    }

                                    if (!(lEaWorksheet.CofWorksheet.WorksheetType is AoWorksheetType))
                                    {
                                        // A neutral sheet that gets an item is switched to the Ao
                                        // type, so it counts as an analysis sheet from then on.
                                        lEaWorksheet.CofWorksheet.WorksheetType = LoaderGlobals.AoWorksheetType;
                                    }
                                }
                                else
                                {
                                    lResult = false;

                                    string lMessage = CoLanguageOptions.GetLocalizedText("msg.CopyItems.WrongSheetType", "Moving items to sheet {0} not possible due to non compatible worksheet type", new object[] { lWorksheetName });

                                    CoMessengerConfig lCoMessengerConfig = new CoMessengerConfig(CoeMessageType.Warning, lMessage);
                                    EaSession.Instance.Messenger.Add(lCoMessengerConfig);
                                }

                            }

                        }
                        catch (COMException lException)
                        {
                            CoLogger.Write("Caught COMException in EaItemHelper.SyncRange: ", lException, CoLogger.Severity.Verbose, null);

                            lResult = false;
                        }
                    } // end if lIName != null
                } else
                {
                    lResult = false;
                }
            }
            catch (COMException lException)
            {
                CoLogger.Write("Caught COMException in EaItemHelper.SyncRange during access of Names. Assume nothing changed.", lException, CoLogger.Severity.Verbose, null);

                lResult = true;
            }

            if (!lResult)
            {
                // I don't think this is an error. It is an indicator, that the Commandmanager should honor the NamedRangeSynchronizer 
                CoLogger.Write("EaItemHelper.SyncRange returns false for " + lName, CoLogger.Severity.Verbose, null);

            }

            return lResult;
        }

        //--------------------------------------------------------------------------------
        public void DeleteNamedRange()
        {
            // Like ForceNameWithRange, this checks the Names cache first, so a name that is only
            // in the workbook is never deleted.
            String lName = mItem.NamePrefix + Item.Key.StringValue;

            IName lIName = null;

            if (((IEaItem)Item).ModelWbApplication.Names.GetListOfNames().Contains(lName))
            {
                lIName = ((IEaItem)Item).ModelWbApplication.Workbook.Names.GetItem(lName);

                if (lIName != null)
                {
                    CoLogger.Write("Calling EaItemHelper.DeleteNamedRange for " + lName, CoLogger.Severity.Verbose, null);
                    lIName.Delete();
                }
            }
        }

        //--------------------------------------------------------------------------------


    }
}
