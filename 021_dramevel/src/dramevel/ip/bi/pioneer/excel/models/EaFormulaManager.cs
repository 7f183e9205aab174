/*
 * Keeps per-workbook caches of custom worksheet function instances, keyed by formula name and
 * parameter set, and maps cell keys back to those instances. Scanning code reads formulas from a
 * target range, either through SpecialCells or through Find. It records each matching formula
 * string in a per-sheet EaFormulaStringCache, optionally applies number formats, and builds
 * drop-down items for filter formulas. RefreshFormulas re-assigns the formulas of dirty ranges so
 * the host re-enters them. It then rescans the cells that were linked during that step, runs the
 * retrieve data manager, writes pending referenced values and shows the warnings collected
 * meanwhile. A context-changed handler shows or removes a drop-down icon for a selected
 * single-cell select-member formula.
 */
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.Configuration;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.excel.views.grid;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.models
{
    public class EaFormulaManager : IReleasable
    {
        /// <summary>
        /// Warnings may be enqueued concurrently through AddRefreshWarning and are drained only at
        /// the end of RefreshFormulas. Each entry is one warning's parts joined by ';'.
        /// </summary>
        private readonly ConcurrentQueue<string> _refreshWarnings = new ConcurrentQueue<string>();

        /// <summary>
        /// The owning workbook application. Its ItemManager, Workbook and DataProviderManager are
        /// used to resolve sheets, create workbook names and look up data providers.
        /// </summary>
        [NonSerialized] protected EaModelWbApplication mWbApplication;

        /// <summary>
        /// Two-level cache: formula name, then parameter set, then function instance.
        /// EaUdfParameters equality decides whether an existing instance is reused for a call.
        /// </summary>
        protected Dictionary<string, Dictionary<EaUdfParameters, EaUdfBase>> mUdfCache;

        /// <summary>
        /// Maps a cell's UDF key to the formula name and parameters of the function last called
        /// from that cell. The pair is resolved through mUdfCache, and stale entries are pruned
        /// lazily in GetUdfFunctionFromCallerCache.
        /// </summary>
        protected Dictionary<string, KeyValuePair<string, EaUdfParameters>> mUdfCallerCache;

        /// <summary>
        /// Compiled patterns keyed by their pattern text, filled on demand by GetRegex. It is a
        /// plain Dictionary, so it assumes single-threaded access.
        /// </summary>
        protected Dictionary<string, Regex> mRegexCache = new Dictionary<string, Regex>();

        [NonSerialized] private EaRetrieveDataManager mRetrieveDataManager;

        /// <summary>
        /// One anchored pattern per FormulaNames value, built in the constructor. Each matches a
        /// whole lower-cased formula that consists of exactly one call of that function.
        /// </summary>
        internal Dictionary<EaUdfBase.FormulaNames, Regex> mFormulaRegex;

        /// <summary>
        /// Cells that called a function while no retrieve-data refresh was running, filled by
        /// LinkUdfToCell. RefreshFormulas rescans and clears them after each dirty range, and
        /// GetRangesForCells parses their keys.
        /// </summary>
        internal Dictionary<string, List<EaUdfBase>> mUdfsByCell = new Dictionary<string, List<EaUdfBase>>();

        /// <summary>
        /// Per-sheet formula string caches, created on first access by
        /// GetFormulaStringCacheForSheet and never removed here.
        /// </summary>
        protected Dictionary<EaWorksheet, EaFormulaStringCache> mFormulaStringBySheet = new Dictionary<EaWorksheet, EaFormulaStringCache>();

        /// <summary>
        /// Last known values of cells holding simple formulas, keyed by UDF key. It is filled only
        /// while StoreValueOfCell is on and read through GetValueForCell.
        /// </summary>
        protected Dictionary<string, object> mStoredCellValue = new Dictionary<string, object>();

        /// <summary>
        /// Recomputed on each SpecialCells scan. It gates the number-format step in the private
        /// CacheNewFormulaStrings; the Find path leaves it unchanged.
        /// </summary>
        protected bool mAllowApplyingNumberFormat;

        protected bool mStoreValueOfCell;
        /// <summary>
        /// Ranges and the values to write into them. RefreshFormulas writes them after the retrieve
        /// data manager has run and then empties the dictionary.
        /// </summary>
        private Dictionary<IRange, object> mReferencedValuesToBeUpdated = new Dictionary<IRange, object>();

        /// <summary>
        /// One reused drop-down item for the currently selected select-member cell, created lazily
        /// in OnContextChanged.
        /// </summary>
        private EaSelectMemberDropDownItem _selectMemberDropDownItem;

        /// <summary>
        /// Chosen once in the constructor from the configured number-format mode. It is never
        /// reassigned.
        /// </summary>
        private readonly IFormulaNumberFormatsHandler _numberFormatsHandler;

        public EaRetrieveDataManager RetrieveDataManager => mRetrieveDataManager;

        public bool StoreValueOfCell
        {
            get => mStoreValueOfCell;
            set => mStoreValueOfCell = value;
        }

        /// <summary>
        /// True while cells linked since the last clear are waiting to be rescanned.
        /// </summary>
        public bool HasTemporaryUdfCells => mUdfsByCell.Count > 0;

        public bool IsCurrentlyUpdatingReferencedCells { get; private set; } = false;

        /// <summary>
        /// Set only for the duration of the formula re-assignment in RefreshFormulas. LinkUdfToCell
        /// checks the retrieve data manager's flag of the same name instead of this one.
        /// </summary>
        public bool IsCurrentlyRefreshingFormulas { get; private set; } = false; 

        public Dictionary<IRange, object> ReferencedValuesToBeUpdated => mReferencedValuesToBeUpdated;

        public bool ChangeNumberFormatToTextForFilterComponent { get; private set; }


        /// <summary>
        /// Static, so it is shared by every manager instance. When true, CheckReplaceListSeparator
        /// rewrites local list separators to commas before formula strings reach the caches.
        /// </summary>
        public static bool ForceCommaListSeparatorWhenCachingFormulaStrings { get; set; } = false;

        /// <summary>
        /// Builds the empty caches, picks the number-format handler and precompiles one pattern per
        /// formula name. It also subscribes to context changes, which Release undoes.
        /// </summary>
        public EaFormulaManager(EaModelWbApplication iWbApplication)
        {
            mWbApplication = iWbApplication;
            mUdfCache = new Dictionary<string, Dictionary<EaUdfParameters, EaUdfBase>>();
            mUdfCallerCache = new Dictionary<string, KeyValuePair<string, EaUdfParameters>>();
            mRetrieveDataManager = new EaRetrieveDataManager(this);

            // The three "On..." modes get the optimized handler and LegacyMode gets the legacy
            // handler. Any other configured value falls through to the default handler.
            if (NumberFormatConfiguration.Instance.ApplyNumberFormatsForFormulas.Value.Equals(NumberFormatConfiguration.ApplyNumberFormatsForFormulasMode.OnWithDecimalPlacesAndUnits)
                || NumberFormatConfiguration.Instance.ApplyNumberFormatsForFormulas.Value.Equals(NumberFormatConfiguration.ApplyNumberFormatsForFormulasMode.OnWithDecimalPlaces)
                || NumberFormatConfiguration.Instance.ApplyNumberFormatsForFormulas.Value.Equals(NumberFormatConfiguration.ApplyNumberFormatsForFormulasMode.OnWithUnits))
            {
                _numberFormatsHandler = new FormulaNumberFormatsHandlerOptimized();
            }
            else if (NumberFormatConfiguration.Instance.ApplyNumberFormatsForFormulas.Value.Equals(NumberFormatConfiguration.ApplyNumberFormatsForFormulasMode.LegacyMode))
            {
                _numberFormatsHandler = new FormulaNumberFormatsHandlerLegacy();
            }
            else
            {
                _numberFormatsHandler = new FormulaNumberFormatsHandler();
            }

            mFormulaRegex = new Dictionary<EaUdfBase.FormulaNames, Regex>();
            foreach (EaUdfBase.FormulaNames value in Enum.GetValues(typeof(EaUdfBase.FormulaNames)))
            {
                // For the value SAPSetFilterComponent the pattern becomes
                // ^=@?\s*(sapsetfiltercomponent\(.*\)\s*)$. This matches
                // "=@SAPSetFilterComponent(A1)" once lower-cased. The patterns are case-sensitive,
                // so every match site lowers its input first.
                Regex regex = GetRegex("^=@?\\s*(" + value.ToString().ToLowerInvariant() + "\\(.*\\)\\s*)$");
                mFormulaRegex.Add(value, regex);
            }

            // The handler is attached only when the session exposes a command manager. Without
            // one, no drop-down reacts to selection changes.
            if (((CoSession)EaSession.Instance)?.CommandManager != null)
            {
                ((CoSession)EaSession.Instance).CommandManager.MainCommandProcessor.ContextChanged +=
                    OnContextChanged;
            }

            // Read once per manager, so a later configuration change only takes effect for
            // managers created afterwards.
            ChangeNumberFormatToTextForFilterComponent = NumberFormatConfiguration.Instance.ChangeNumberFormatToTextForFilterComponent.Value;
        }

        /// <summary>
        /// Returns true as soon as any sheet cache reports at least one formula; sheets with a null
        /// cache are skipped.
        /// </summary>
        public bool HasSAPFormulas()
        {
            foreach (EaFormulaStringCache cache in mFormulaStringBySheet.Values)
            {
                if (cache != null && cache.FormulaCount > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns null for a key that was never stored, the same as for a stored null value.
        /// </summary>
        public object GetValueForCell(string lCellKey)
        {
            mStoredCellValue.TryGetValue(lCellKey, out var value);
            return value;
        }

        /// <summary>
        /// Acts only when the first view of the new context belongs to this workbook application.
        /// Contexts of other workbooks leave the drop-down untouched.
        /// </summary>
        private void OnContextChanged(object iSender, CoContextChangedEventArgs iEventArgs)
        {
            CrModelApplication applicationFromModelObject =
                CrTypes.Instance.TryGetCrModelApplication(iEventArgs?.CommandContext?.FirstView
                    ?.ModelObject);
            if (applicationFromModelObject != null && applicationFromModelObject.Equals(mWbApplication))
            {
                EaRange eaRange = (iEventArgs?.CommandContext?.FirstView?.ModelObject as EaEmpty)?.EaRange;
                // A selection spanning several views or more than one cell never gets a drop-down.
                // Nulling the range sends control to the cleanup branch below.
                if (iEventArgs?.CommandContext?.Views.Count > 1 || (eaRange != null && eaRange.Size() > 1))
                {
                    eaRange = null;
                }

                // The selected cell must currently hold a formula, and the caller cache must
                // resolve it to a select-member function with value help enabled.
                if (eaRange?.GetXlRange()?.HasFormula == true)
                {
                    string udfKey = EaUdfItem.CreateUDFKey(eaRange);
                    if (!string.IsNullOrEmpty(udfKey) &&
                        GetUdfFunctionFromCallerCache(udfKey, eaRange) is EaUdfSelectMember eaUdfSelectMember &&
                        eaUdfSelectMember.ShowValueHelp)
                    {
                        if (_selectMemberDropDownItem == null)
                        {
                            _selectMemberDropDownItem = new EaSelectMemberDropDownItem(mWbApplication);
                        }

                        _selectMemberDropDownItem.EaRange = eaRange;
                        _selectMemberDropDownItem.EaRangeRequested = eaRange;
                        // On a protected sheet the icon is only hidden and is not recreated.
                        // Otherwise the old icon is deleted before a new one may be created.
                        if (_selectMemberDropDownItem.EaRange.Worksheet.Worksheet?.ProtectContents == true)
                        {
                            _selectMemberDropDownItem.DoHideDropdownIcon();
                        }
                        else
                        {
                            _selectMemberDropDownItem.DoDeleteDropdownIcon();
                            ICrDataProvider dataProviderByQuery = mWbApplication.DataProviderManager.GetDataProvider(eaUdfSelectMember.DpKey);
                            EaStringWithAttributesParameter eaStringWithAttributesParameter =
                                new EaStringWithAttributesParameter(eaUdfSelectMember.DimensionHint);
                            // The dimension hint is stripped of attributes before the
                            // characteristic lookup. A new icon is created and displayed only when
                            // both the data provider and the characteristic are found.
                            CrQvCharacteristic crQvCharacteristic = dataProviderByQuery
                                ?.CrQueryView?.GetCharacteristic(eaStringWithAttributesParameter
                                    .GetValueWithoutAttributes(false));
                            if (dataProviderByQuery != null && crQvCharacteristic != null)
                            {
                                _selectMemberDropDownItem.DoCreateDropdownIcon(true);
                                _selectMemberDropDownItem.DoDisplayDropdownIcon();
                            }
                        }

                        // The formula is attached even when no icon was created.
                        // GetFddItemForSAPSelectMember depends only on this property.
                        _selectMemberDropDownItem.SelectMemberFormula = eaUdfSelectMember;

                        // Returning here keeps the cleanup below from undoing the drop-down just
                        // set up.
                        return;
                    }
                }

                // Any other selection in this workbook removes the icon, or hides it on a
                // protected sheet, and detaches the formula.
                if ((_selectMemberDropDownItem != null))
                {
                    if (_selectMemberDropDownItem.EaRange.Worksheet.Worksheet?.ProtectContents ?? false)
                    {
                        _selectMemberDropDownItem.DoHideDropdownIcon();
                    }
                    else
                    {
                        _selectMemberDropDownItem.DoDeleteDropdownIcon();
                    }
                    _selectMemberDropDownItem.SelectMemberFormula = null;
                }

            }
        }

        /// <summary>
        /// Hands out the shared drop-down item only while a select-member formula is attached to
        /// it, otherwise null.
        /// </summary>
        public EaFddItem GetFddItemForSAPSelectMember()
        {
            if (_selectMemberDropDownItem?.SelectMemberFormula != null)
            {
                return _selectMemberDropDownItem;
            }

            return null;
        }

        /// <summary>
        /// Creates a new, independent drop-down item for every caller-cache cell overlapping the
        /// given ranges whose cached function is a select-member formula. Unlike
        /// GetUdfFunctionFromCallerCache, it does not check that the cell still holds that formula.
        /// </summary>
        public List<EaFddItem> GetFddItemsForSAPSelectMember(EaMultiRange multiRange)
        {
            var result = new List<EaFddItem>();
            foreach (string udfKey in this.mUdfCallerCache.Keys)
            {
                // The UDF key encodes the cell position, so the range is rebuilt from the key
                // alone.
                var newRange = EaUdfItem.GetEaRangeFromUDFKey(udfKey);
                if (multiRange.Overlaps(newRange))
                {
                    var kv = this.mUdfCallerCache[udfKey];
                    if (GetUdfFunctionFromCache(kv.Key, kv.Value) is EaUdfSelectMember udf)
                    {
                        EaSelectMemberDropDownItem sFddItem = new EaSelectMemberDropDownItem(mWbApplication);
                        sFddItem.EaRange = newRange;
                        sFddItem.EaRangeRequested = newRange;
                        sFddItem.SelectMemberFormula = udf;

                        result.Add(sFddItem);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when an instance with equal parameters already
        /// exists under this formula name. The precondition is that GetUdfFunctionFromCache
        /// returned null for the same pair.
        /// </summary>
        public void AddUdfFunctionToCache(EaUdfBase formulaItem, EaUdfParameters lParams)
        {
            if (!mUdfCache.TryGetValue(formulaItem.FormulaName, out var value))
            {
                value = new Dictionary<EaUdfParameters, EaUdfBase>();
                mUdfCache.Add(formulaItem.FormulaName, value);
            }

            value.Add(lParams, formulaItem);
        }

        /// <summary>
        /// Returns null when either the formula name or the parameter set is unknown.
        /// </summary>
        public EaUdfBase GetUdfFunctionFromCache(string iFormulaName, EaUdfParameters lParams)
        {
            EaUdfBase result = null;
            if (mUdfCache.TryGetValue(iFormulaName, out var value))
            {
                value.TryGetValue(lParams, out result);
            }

            return result;
        }

        /// <summary>
        /// The indexer replaces any earlier entry for the cell, so each cell keeps only its most
        /// recent call.
        /// </summary>
        public void AddUdfFunctionToCallerCache(string udfKey, string formulaName, EaUdfParameters lParams)
        {
            var value = new KeyValuePair<string, EaUdfParameters>(formulaName, lParams);
            mUdfCallerCache[udfKey] = value;
        }

        /// <summary>
        /// Resolves a cell to its cached function and drops the entry when the cell no longer
        /// matches it. That happens when the cell has no formula, or when the formula text does not
        /// begin with "=" followed by the function name. Example: an entry for
        /// SAPSetFilterComponent whose cell now holds "=SUM(A1)" is removed and null is returned.
        /// </summary>
        public EaUdfBase GetUdfFunctionFromCallerCache(string udfKey, EaRange eaRange = null, bool removeIfNoFormula = true)
        {
            // Does the caller cache contain such a udf?
            if (udfKey == null || !mUdfCallerCache.ContainsKey(udfKey))
            {
                return null;
            }

            eaRange = eaRange ?? EaUdfItem.GetEaRangeFromUDFKey(udfKey);
            // With no resolvable worksheet range, both checks are skipped and the cached entry is
            // returned unchecked.
            IRange xlRange = eaRange?.GetXlRange();

            // Passing removeIfNoFormula as false only skips the has-formula check; the name-prefix
            // check below still applies.
            if (removeIfNoFormula && xlRange != null && xlRange.HasFormula == false)
            {
                // This item in the caller cache is outdated.
                mUdfCallerCache.Remove(udfKey);
                return null;
            }
            var kv = mUdfCallerCache[udfKey];
            // If mUdfCache no longer holds the instance, this returns null but keeps the caller
            // entry.
            var udf = GetUdfFunctionFromCache(kv.Key, kv.Value);
            if (udf != null && xlRange != null)
            {
                if (xlRange.Formula is string formulaString 
                    && !formulaString.StartsWith("="+udf.FormulaName))
                {
                    mUdfCallerCache.Remove(udfKey);
                    return null;
                }
            }

            return udf;
        }

        /// <summary>
        /// Returns a new list each time, empty rather than null for an unknown name. Changing it
        /// does not touch the cache.
        /// </summary>
        public List<EaUdfBase> GetUdfFunctionsFromCache(string iFormulaName)
        {
            mUdfCache.TryGetValue(iFormulaName, out var lUdfDict);
            if (lUdfDict == null)
            {
                return new List<EaUdfBase>();
            }

            return lUdfDict.Values.ToList();
        }

        public void LinkUdfToCell(EaUdfCaller iCaller, EaUdfBase iUdf)
        {
            // Links made while the retrieve data manager refreshes are ignored, so that pass never
            // queues cells for rescanning.
            if (RetrieveDataManager?.IsCurrentlyRefreshingFormulas == true)
            {
                return;
            }

            string uDFKey = iCaller.GetUDFKey();
            if (uDFKey != null)
            {
                if (!mUdfsByCell.TryGetValue(uDFKey, out var value))
                {
                    value = new List<EaUdfBase>();
                    mUdfsByCell.Add(uDFKey, value);
                }

                // List.Contains keeps a function from being listed twice for the same cell.
                if (!value.Contains(iUdf))
                {
                    value.Add(iUdf);
                }
            }
        }

        /// <summary>
        /// Scans a changed range for formulas and records them. Returns true when any cell caused a
        /// formula-array string to be cached or a drop-down item to be built or updated; a null
        /// target returns false.
        /// </summary>
        public bool CacheNewFormulaStrings(IRange iTarget)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoTicker.StartTime("CacheNewFormulaStrings");
            }

            bool result = false;
            if (iTarget == null)
            {
                CoTicker.EndTime("CacheNewFormulaStrings");
                CoLogger.Write("CacheNewFormulaStrings: iTarget is null", CoLogger.Severity.Information);
                return result;
            }

            // Only ranges of up to ten cells are rejected early for having no formula. Larger
            // ranges always go through a scan.
            if (iTarget.Count <= 10L && iTarget.HasFormula == false)
            {
                CoTicker.EndTime("CacheNewFormulaStrings");
                CoLogger.Write(
                    "CacheNewFormulaStrings: iTarget.HasFormula == false for "+ iTarget.Worksheet.Name + "!" + iTarget.Address,
                    CoLogger.Severity.Information);
                return result;
            }

            IWorksheet worksheet = iTarget.Worksheet;
            // Unprotected sheets are scanned with SpecialCells over formula cells. Protected
            // sheets are scanned by searching formula text with Find.
            if (!worksheet.ProtectContents)
            {
                result = CacheNewFormulaStringsUsingSpecialCell(iTarget, worksheet);
            }
            else
            {
                result = CacheNewFormulaStringsUsingFind(iTarget, worksheet);
            }

            // When the target produced nothing, the bounding range of cells linked since the last
            // clear is scanned on each of their sheets. This lets cells entered elsewhere during
            // evaluation still be cached.
            if (!result && HasTemporaryUdfCells)
            {
                foreach (KeyValuePair<EaWorksheet, EaRange> rangesForCell in GetRangesForCells())
                {
                    worksheet = rangesForCell.Key.Worksheet;
                    if (!worksheet.ProtectContents)
                    {
                        if (CacheNewFormulaStringsUsingSpecialCell(rangesForCell.Value.GetXlRange(), worksheet))
                        {
                            result = true;
                        }
                    }
                    else if (CacheNewFormulaStringsUsingFind(rangesForCell.Value.GetXlRange(), worksheet))
                    {
                        result = true;
                    }
                }
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                // worksheet may have been reassigned by the fallback loop, so the logged sheet
                // name can differ from the target's sheet.
                CoLogger.Write(CoTicker.EndTime("CacheNewFormulaStrings") + ": CacheNewFormulaStrings for " + worksheet.Name + "!" + iTarget.Address,
                    CoLogger.Severity.Information);
            }

            return result;
        }

        /// <summary>
        /// True only when the whole formula is exactly one call of the given function. Example:
        /// "=SAPSetFilterComponent(A1)" matches for SAPSetFilterComponent, but
        /// "=SAPSetFilterComponent(A1)+1" does not.
        /// </summary>
        protected bool IsSimpleFormula(EaUdfBase.FormulaNames lFunctionName, string iFormulaString)
        {
            return mFormulaRegex[lFunctionName].Match(iFormulaString.ToLowerInvariant()).Success;
        }

        /// <summary>
        /// True when the formula starts with a sap- or bex-prefixed call and no further such call
        /// follows. Example: "=SAPSetFilterComponent(A1)*2" is simple, while
        /// "=IF(A1,SAPSetFilterComponent(B1))" is not, because it does not start with the call.
        /// Only the sap pattern allows a leading '@'.
        /// </summary>
        protected bool IsSimpleFormula(string iFormulaString)
        {
            iFormulaString = iFormulaString.ToLowerInvariant();
            Match match = GetRegex("^=@?\\s*sap[a-z]+\\(").Match(iFormulaString);
            if (!match.Success)
            {
                match = GetRegex("^=\\s*bex[a-z]+\\(").Match(iFormulaString);
            }

            if (match.Success)
            {
                // Only the text after the first call's opening parenthesis is searched for a
                // second sap or bex call.
                string input = iFormulaString.Substring(match.Length);
                match = GetRegex("sap[a-z]+\\(").Match(input);
                if (!match.Success)
                {
                    match = GetRegex("bex[a-z]+\\(").Match(input);
                }

                return !match.Success;
            }

            return false;
        }

        /// <summary>
        /// Builds a redisplay item whose requested, required and current ranges are all the same
        /// range. It is marked for update when the formula string has no cached functions or when
        /// any of them is flagged for recalculation.
        /// </summary>
        private EaUdfItem CreateUdfItem(EaModelWbApplication wbApplication, EaRange range, string formulaString, string formulaLocalString, EaWorksheet sheet)
        {
            string udfKey = EaUdfItem.CreateUDFKey(range);
            EaUdfItem result = new EaUdfItem(wbApplication, udfKey)
            {
                EaRangeRequested = range,
                EaRangeRequired = range,
                EaRange = range,
                FormulaString = formulaString,
                FormulaLocalString = formulaLocalString
            };
            // The lookup normalises list separators inside GetUdfFunctionForFormulaString, so the
            // raw formula string can be passed.
            EaUdfBase[] udfFunctionForFormulaString = GetUdfFunctionForFormulaString(formulaString, sheet);
            if (udfFunctionForFormulaString != null)
            {
                EaUdfBase[] array = udfFunctionForFormulaString;
                foreach (EaUdfBase eaUdfBase in array)
                {
                    if (eaUdfBase.IsFlaggedForRecalculation)
                    {
                        result.SetUpdateNecessary(true);
                        break;
                    }
                }

                result.UpdateNewFunctions(udfFunctionForFormulaString);
            }
            else
            {
                result.SetUpdateNecessary(true);
            }

            return result;
        }

        /// <summary>
        /// Collects redisplay items for one sheet, optionally only formula arrays and only formulas
        /// starting with filter. While the workbook is being cleaned, items come from cached
        /// instances whose latest caller lies on this sheet. Otherwise every cached formula string
        /// is searched for in the used range.
        /// </summary>
        public List<EaUdfItem> GetUdfItemsForRedisplay(EaWorksheet sheet, bool onlyFormulaArray, string filter)
        {
            IRange iTarget = null;
            List<EaUdfItem> list = new List<EaUdfItem>();
            EaFormulaStringCache formulaStringCacheForSheet = GetFormulaStringCacheForSheet(sheet);
            string[] array = (onlyFormulaArray
                ? formulaStringCacheForSheet.FormulaArrayStrings
                : formulaStringCacheForSheet.FormulaStrings);
            try
            {
                // UsedRange can throw. The error is logged, iTarget stays null and the
                // non-cleaning path then returns an empty list.
                iTarget = sheet.Worksheet.UsedRange;
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Error);
            }

            if (mWbApplication.IsCurrentlyCleaning.BoolValue)
            {
                List<EaUdfBase> udfsOnSheet = mUdfCache.Values
                    .SelectMany(x => x.Values.Where(l =>
                    {
                        try
                        {
                            // A caller whose range can no longer be read raises a COMException and
                            // is treated as not on this sheet.
                            return l.GetLatestCaller()?.Range?.Worksheet?.PioneerSheetId == sheet.PioneerSheetId;
                        }
                        catch (COMException)
                        {
                            return false;
                        }
                    })).ToList();
                if (!udfsOnSheet.Any())
                {
                    return list;
                }

                {
                    foreach (EaUdfBase item in udfsOnSheet)
                    {
                        if (!onlyFormulaArray || item.IsFormulaArray)
                        {
                            EaRange eaRange = new EaRange();
                            EaUdfCaller latestCaller = item.GetLatestCaller();
                            eaRange.CreateFromXlRange(latestCaller.Range, sheet);
                            string formulaString;
                            string formulaLocalString;
                            // Array formulas are read through FormulaArray. GetFormulaString
                            // reduces an array result to its top-left formula.
                            if (latestCaller.Range.HasArray)
                            {
                                formulaString = GetFormulaString(latestCaller.Range.FormulaArray);
                                formulaLocalString = GetFormulaString(eaRange.GetXlRange()?.FormulaLocal);
                            }
                            else
                            {
                                formulaString = GetFormulaString(latestCaller.Range.Formula);
                                formulaLocalString = GetFormulaString(latestCaller.Range.FormulaLocal);
                            }

                            // Instances whose cell has no formula text any more are skipped.
                            if (string.IsNullOrWhiteSpace(formulaString))
                            {
                                continue;
                            }

                            // The filter is a case-sensitive prefix test; a null or empty filter
                            // accepts every formula.
                            if (string.IsNullOrEmpty(filter) || !string.IsNullOrEmpty(filter) && formulaString.StartsWith(filter))
                            {
                                EaUdfItem udfItem = CreateUdfItem(mWbApplication, eaRange, formulaString, formulaLocalString, sheet);
                                list.Add(udfItem);
                            }
                        }
                    }

                    return list;
                }
            }

            if (iTarget == null)
            {
                return list;
            }

            foreach (string cachedFormulaString in array)
            {
                if (string.IsNullOrEmpty(filter) || !string.IsNullOrEmpty(filter) && cachedFormulaString.StartsWith(filter))
                {
                    List<EaRange> foundRanges = new List<EaRange>();
                    bool searchFailed = false;
                    try
                    {
                        // A failed search is logged and marked. This keeps the string from being
                        // dropped from the cache just because Find threw.
                        foundRanges = FindItemsForFormula(cachedFormulaString, sheet, iTarget);
                    }
                    catch (Exception ex2)
                    {
                        CoLogger.Write(ex2, CoLogger.Severity.Error);
                        searchFailed = true;
                    }

                    if (foundRanges.Count > 0)
                    {
                        foreach (EaRange foundRange in foundRanges)
                        {
                            string formulaLocalString2 = GetFormulaString(foundRange.GetXlRange()?.FormulaLocal);
                            EaUdfItem udfItem = CreateUdfItem(mWbApplication, foundRange, cachedFormulaString, formulaLocalString2, sheet);
                            list.Add(udfItem);
                        }
                    }
                    else if (!searchFailed)
                    {
                        // A search that succeeded but found no cell means the string no longer
                        // occurs on the sheet. It is passed to RemoveFormulaArrayString.
                        formulaStringCacheForSheet.RemoveFormulaArrayString(cachedFormulaString);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Lets every drop-down item of the workbook recheck whether it needs an update before
        /// redisplay.
        /// </summary>
        public void PrepareFddsForRedisplay()
        {
            foreach (CrModelItem value in mWbApplication.ItemManager.Items.Values)
            {
                if (value is EaFddItem eaFddItem)
                {
                    eaFddItem.CheckUpdateNecessary();
                }
            }
        }

        /// <summary>
        /// Asks the helper to collect dirty ranges for each sheet that is neither protected nor
        /// marked for deletion. The ref parameter is not reassigned here.
        /// </summary>
        public void PrepareRefreshFormulas(ref EaRefreshFormulaHelper lRefreshFormulasHelper, EaRedisplayHelper iRedisplayHelper)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoTicker.StartTime("EaModelWbApplication.PrepareRefreshFormulas");
            }

            foreach (EaWorksheet value in mWbApplication.ItemManager.ItemsByContainer.Values)
            {
                if (value.Protected != true && !value.ToBeDeleted)
                {
                    lRefreshFormulasHelper.BuildDirtyRangesForSheet(value, iRedisplayHelper);
                }
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write(CoTicker.EndTime("EaModelWbApplication.PrepareRefreshFormulas") + ": EaModelWbApplication.PrepareRefreshFormulas", CoLogger.Severity.Information);
            }
        }

        /// <summary>
        /// Re-evaluates the collected dirty ranges sheet by sheet. It then runs the retrieve data
        /// manager, writes queued referenced values and finally shows the collected warnings. The
        /// order matters because the queued values and warnings are produced during the earlier
        /// steps.
        /// </summary>
        public void RefreshFormulas(EaRefreshFormulaHelper iRefreshFormulasHelper)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoTicker.StartTime("RefreshFormulas-Overall");
            }

            // Emptying the caller lists of flagged functions first leaves only the callers
            // recorded during the re-evaluation below.
            foreach (Dictionary<EaUdfParameters, EaUdfBase> value in mUdfCache.Values)
            {
                foreach (EaUdfBase udf in value.Values)
                {
                    if (udf.IsFlaggedForRecalculation)
                    {
                        udf.GetLatestCallerList().Clear();
                    }
                }
            }

            foreach (KeyValuePair<IWorksheet, List<EaDirtyRange>> dirtyRangeListBySheet in iRefreshFormulasHelper.DirtyRangeListBySheet)
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Information))
                {
                    CoTicker.StartTime("RefreshFormulasOfWorksheet");
                }

                foreach (EaDirtyRange item in dirtyRangeListBySheet.Value)
                {
                    // GetCell takes column then row, so the dirty range's first and last corners
                    // span the range to refresh.
                    IRange iXlRange = dirtyRangeListBySheet.Key.GetRange(dirtyRangeListBySheet.Key.GetCells().GetCell(item.FirstCol, item.FirstRow),
                        dirtyRangeListBySheet.Key.GetCells().GetCell(item.LastCol, item.LastRow));
                    try
                    {
                        IsCurrentlyRefreshingFormulas = true;
                        // Assigning the formulas to themselves makes the host re-enter every
                        // formula in the range. The flag is raised just around this and reset in
                        // finally even when it throws.
                        iXlRange.Formula = iXlRange.Formula;
                    }
                    catch (Exception ex)
                    {
                        // In precalculation mode, an exception whose type is named
                        // OxNoSimpleSAPFormulaException is logged as a warning; everything else is
                        // an error. The range's formulas are logged at the same severity.
                        CoLogger.Severity severity = CrSession.Instance.PrecalculationMode && "OxNoSimpleSAPFormulaException".Equals(ex.GetType().Name) ? CoLogger.Severity.Warning : CoLogger.Severity.Error;
                        CoLogger.Write("Exception when trying to set formula", ex, severity, null);
                        LogFormulaStringsOfRange("Corrupt formula", iXlRange, severity);
                    }
                    finally
                    {
                        IsCurrentlyRefreshingFormulas = false;
                    }

                    // Cells linked during the re-entry are rescanned at once. The optimized
                    // handler's cache is reset first and its number formats are applied to the
                    // whole dirty range afterwards.
                    if (HasTemporaryUdfCells)
                    {
                        if (_numberFormatsHandler is IFormulaNumberFormatsHandlerOptimized handle)
                        {
                            // _numberFormatsHandler contains cache (useful for speed reason when recalculating formulas).
                            // Cache must be reset for each worksheet, because sheets appear differently.
                            handle.ResetCache();
                            CacheNewFormulaStrings(iXlRange);
                            var sheet = new EaWorksheet(this.mWbApplication, iXlRange?.Worksheet);
                            handle.ApplyFormulaNumberFormats(sheet, iXlRange);
                        }
                        else
                        {
                            CacheNewFormulaStrings(iXlRange);
                        }

                        // Clearing here keeps links from one dirty range from being rescanned with
                        // the next one.
                        mUdfsByCell.Clear();
                    }
                }

                if (CoLogger.IsLogged(CoLogger.Severity.Information))
                {
                    CoLogger.Write(string.Format("{0}: {1} '{2}'", CoTicker.EndTime("RefreshFormulasOfWorksheet"), ("RefreshFormulasOfWorksheet"), dirtyRangeListBySheet.Key.Name), CoLogger.Severity.Information);
                }
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoTicker.StartTime("RetrieveDataManager.RefreshFormulas");
            }

            mRetrieveDataManager.RefreshFormulas();
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write(string.Format("{0}: {1}", CoTicker.EndTime("RetrieveDataManager.RefreshFormulas"), ("RetrieveDataManager.RefreshFormulas")), CoLogger.Severity.Information);
            }

            if (ReferencedValuesToBeUpdated != null && ReferencedValuesToBeUpdated.Count > 0)
            {
                if (CoLogger.IsLogged(CoLogger.Severity.Information))
                {
                    CoTicker.StartTime("ReferencedValuesToBeUpdated");
                }

                // The flag is up while queued values are written. If SetValue2 throws, the flag is
                // reset in finally, the unwritten entries stay queued, the exception propagates
                // and warnings are not displayed.
                IsCurrentlyUpdatingReferencedCells = true;
                try
                {
                    foreach (KeyValuePair<IRange, object> referencedValue in ReferencedValuesToBeUpdated)
                    {
                        IRange key = referencedValue.Key;
                        key.SetValue2(referencedValue.Value);
                    }

                    ReferencedValuesToBeUpdated.Clear();
                }
                finally
                {
                    IsCurrentlyUpdatingReferencedCells = false;
                    if (CoLogger.IsLogged(CoLogger.Severity.Information))
                    {
                        CoLogger.Write(string.Format("{0}: {1}", CoTicker.EndTime("ReferencedValuesToBeUpdated"), ("ReferencedValuesToBeUpdated")), CoLogger.Severity.Information);
                    }
                }
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write(string.Format("{0}: {1}", CoTicker.EndTime("RefreshFormulas-Overall"), ("RefreshFormulas-Overall")), CoLogger.Severity.Information);
            }

            // Shown last so warnings raised by any earlier step are included.
            DisplayRefreshWarnings();
        }

        /// <summary>
        /// Redisplay is wanted when referenced values are pending or any sheet cache has dirty
        /// formulas. Failing both, the retrieve data manager decides; with no such manager the
        /// answer is false.
        /// </summary>
        public bool DoIWantToRedisplay()
        {
            if (ReferencedValuesToBeUpdated != null && ReferencedValuesToBeUpdated.Count > 0)
            {
                return true;
            }

            foreach (EaFormulaStringCache value in mFormulaStringBySheet.Values)
            {
                if (value.HasDirtyFormulas())
                {
                    return true;
                }
            }

            if (mRetrieveDataManager != null)
            {
                return mRetrieveDataManager.DoIWantToRedisplay();
            }

            return false;
        }

        /// <summary>
        /// Finds every cell of the target whose formula contains the given string anywhere. Hits
        /// inside an array formula collapse to the whole array, and each resulting range is listed
        /// once by address.
        /// </summary>
        public static List<EaRange> FindItemsForFormula(string iFormulaString, EaWorksheet iSheet, IRange iTarget)
        {
            List<EaRange> list = new List<EaRange>();
            IRange iAfter = null;
            IRange iAfter2 = null;
            IRange iAfter3 = null;
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // iAfter is the current hit, iAfter2 the first hit and iAfter3 the previous hit.
            // Searching begins with no After cell.
            iAfter2 = (iAfter = iTarget.Find(iFormulaString, iAfter3, EaXlFindLookIn.xlFormulas,
                EaXlFindLookAt.xlPart, EaXlSearchOrder.xlByRows,
                EaXlSearchDirection.xlNext));
            string listSeparator = CrOfficeAccessor.CULTURE_INFO_EN_US.TextInfo.ListSeparator;
            string listSeparator2 = ((CrSession)EaSession.Instance).FormatHelper.ListSeparator;
            // If the en-US form finds nothing and the session's list separator differs, the search
            // is retried with the session separator. Example: with ";" as local separator,
            // =F("a","b") is searched as =F("a";"b").
            if (iAfter2 == null && listSeparator != listSeparator2)
            {
                iFormulaString = ReplaceListSeparatorInFormula(iFormulaString, listSeparator, listSeparator2);
                iAfter2 = (iAfter = iTarget.Find(iFormulaString, iAfter3, EaXlFindLookIn.xlFormulas, EaXlFindLookAt.xlPart,
                    EaXlSearchOrder.xlByRows, EaXlSearchDirection.xlNext));
            }

            if (iAfter2 != null)
            {
                do
                {
                    if (iAfter != null)
                    {
                        bool insideFoundRange = false;
                        // In precalculation mode, a hit lying inside an already collected range is
                        // skipped. For an array formula this avoids reprocessing its other cells.
                        if (((CrSession)EaSession.Instance).PrecalculationMode && list.Count > 0)
                        {
                            EaRange eaRange = new EaRange();
                            eaRange.CreateFromXlRange(iAfter, iSheet);
                            foreach (EaRange item in list)
                            {
                                if (item.Contains(eaRange))
                                {
                                    insideFoundRange = true;
                                    break;
                                }
                            }
                        }

                        if (!insideFoundRange)
                        {
                            IRange currentArray = iAfter;
                            if (iAfter.HasArray)
                            {
                                currentArray = iAfter.CurrentArray;
                            }

                            string address = currentArray.Address;
                            if (!dictionary.ContainsKey(address))
                            {
                                dictionary.Add(address, address);
                                EaRange eaRange2 = new EaRange();
                                eaRange2.CreateFromXlRange(currentArray, iSheet);
                                list.Add(eaRange2);
                            }
                        }
                    }

                    iAfter3 = iAfter;
                    iAfter = iTarget.Find(iFormulaString, iAfter3, EaXlFindLookIn.xlFormulas, EaXlFindLookAt.xlPart,
                    EaXlSearchOrder.xlByRows,
                    EaXlSearchDirection.xlNext);
                } while (iAfter != null && !iAfter.IsEquals(iAfter2));
            }

            return list;
        }

        /// <summary>
        /// Replaces the first character of one separator with the first character of another. This
        /// happens only after the first '(' and outside double-quoted text. Example: =F("a,b",1)
        /// with ',' to ';' gives =F("a,b";1). Without '(' the scan starts at index 0, and an empty
        /// separator string throws IndexOutOfRangeException.
        /// </summary>
        protected static string ReplaceListSeparatorInFormula(string iFormulaString, string iFindListSeparator, string iReplaceListSeparator)
        {
            char c = iFindListSeparator.ToCharArray()[0];
            char c2 = iReplaceListSeparator.ToCharArray()[0];
            int start = iFormulaString.IndexOf("(") + 1;
            char[] array = iFormulaString.ToCharArray();
            bool insideQuotes = false;
            for (int i = start; i < array.Length; i++)
            {
                if (array[i].Equals('"'))
                {
                    insideQuotes = !insideQuotes;
                }
                else if (!insideQuotes && array[i].Equals(c))
                {
                    array[i] = c2;
                }
            }

            return new string(array);
        }

        public void CacheFormulaString(EaWorksheet iWorksheet, int iCol, int iRow, string iFormulaString)
        {
            GetFormulaStringCacheForSheet(iWorksheet).CacheFormulaString(iCol, iRow, iFormulaString);
        }

        /// <summary>
        /// Looks up the cached functions for a formula string on one sheet after separator
        /// normalisation. Returns null, not an empty array, when the sheet is null or the cache has
        /// no list for that string.
        /// </summary>
        internal EaUdfBase[] GetUdfFunctionForFormulaString(string iFormulaString, EaWorksheet iWorksheet)
        {
            List<EaUdfBase> list = null;
            if (iWorksheet != null)
            {
                EaFormulaStringCache formulaStringCacheForSheet = GetFormulaStringCacheForSheet(iWorksheet);
                if (formulaStringCacheForSheet != null)
                {
                    string formulaString = CheckReplaceListSeparator(iFormulaString);
                    list = formulaStringCacheForSheet.GetUdfsForFormulaString(formulaString);
                }
            }

            if (list != null)
            {
                return list.ToArray();
            }

            return null;
        }

        /// <summary>
        /// The same normalisation is applied as for lookups, so the query matches how strings were
        /// stored. A null sheet yields false.
        /// </summary>
        internal bool IsFormulaStringCachedForWorksheet(string iFormulaString, EaWorksheet iWorksheet)
        {
            if (iWorksheet != null)
            {
                EaFormulaStringCache formulaStringCacheForSheet = GetFormulaStringCacheForSheet(iWorksheet);
                if (formulaStringCacheForSheet != null)
                {
                    string formulaString = CheckReplaceListSeparator(iFormulaString);
                    return formulaStringCacheForSheet.IsFormulaStringCached(formulaString);
                }
            }

            return false;
        }

        private void LogFormulaString(string iHeaderText, string iPioneerWorksheetId, int iCol, int iRow, string iFormulaString, CoLogger.Severity iSeverity)
        {
            // Column and row are each increased by one before logging.
            CoLogger.Write(iHeaderText + " '" + iFormulaString + "' in sheet " + iPioneerWorksheetId + " at col " + (iCol + 1) + " row " + (iRow + 1), iSeverity);
        }

        /// <summary>
        /// Logs every formula of a range cell by cell, for diagnosing a failed formula assignment.
        /// A null range or a range without worksheet is ignored.
        /// </summary>
        public void LogFormulaStringsOfRange(string iHeaderText, IRange iXlRange, CoLogger.Severity iSeverity)
        {
            if (iXlRange == null || iXlRange.Worksheet == null)
            {
                return;
            }

            if (iHeaderText == null)
            {
                iHeaderText = "LogFormulaStringsOfRange";
            }

            if (iXlRange.Count > 1)
            {
                int rowCount = -1;
                int columnCount = -1;
                object[,] array = null;
                try
                {
                    // For several cells, Formula comes back as a one-based two-dimensional array,
                    // so each upper bound equals the row or column count. If the cast fails, the
                    // counts come from the range bounds and each cell is read on its own.
                    array = (object[,])iXlRange.Formula;
                    rowCount = array.GetUpperBound(0);
                    columnCount = array.GetUpperBound(1);
                }
                catch (Exception)
                {
                    rowCount = iXlRange.LastRow - iXlRange.Row + 1;
                    columnCount = iXlRange.LastColumn - iXlRange.Column + 1;
                }

                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < columnCount; j++)
                    {
                        try
                        {
                            string formulaString;
                            if (array == null)
                            {
                                // GetCell takes the column offset first, then the row offset.
                                formulaString = (string)iXlRange.GetCell(j, i).FormulaArray;
                            }
                            else
                            {
                                formulaString = (string)array.GetValue(i + 1, j + 1);
                            }

                            LogFormulaString(iHeaderText, iXlRange.Worksheet.PioneerSheetId, iXlRange.Column + j, iXlRange.Row + i, formulaString, iSeverity);
                        }
                        catch (Exception exception)
                        {
                            // A failure in one cell is logged as a warning and the remaining cells
                            // are still logged.
                            CoLogger.Write(
                                "Exception calling lFormulaArray.GetValue(lRow + 1, lCol + 1) for lRow= " + i + " lCol= " + j, exception, CoLogger.Severity.Warning, null);
                        }
                    }
                }
            }
            else
            {
                string formulaString = (string)iXlRange.FormulaArray;
                LogFormulaString(iHeaderText, iXlRange.Worksheet.PioneerSheetId, iXlRange.Column, iXlRange.Row, formulaString, iSeverity);
            }
        }

        /// <summary>
        /// Records one cell's formula when it contains a function this code handles; other formulas
        /// are ignored. Returns true when the string is cached as a formula array or a drop-down
        /// item is built or updated.
        /// </summary>
        private bool CacheNewFormulaStrings(EaWorksheet iWorksheet, int iCol, int iRow, string iFormulaString)
        {
            bool result = false;
            if (EaUdfBase.DoesFormulaStringContainAoFormula(iFormulaString))
            {
                // The normalised string is what gets cached, so lookups must normalise the same
                // way, which CheckReplaceListSeparator does.
                string iFormulaString2 = CheckReplaceListSeparator(iFormulaString);
                EaFormulaStringCache formulaStringCacheForSheet = GetFormulaStringCacheForSheet(iWorksheet);
                formulaStringCacheForSheet.CacheFormulaString(iCol, iRow, iFormulaString2);
                if (IsCacheFormulaArray(iFormulaString2, iWorksheet))
                {
                    formulaStringCacheForSheet.CacheFormulaArray(iFormulaString2);
                    result = true;
                }

                // Number formats are applied only when the formula resolves to exactly one cached
                // function. The optimized handler first records the format per cell, while the
                // legacy handler applies it directly.
                if (mAllowApplyingNumberFormat || ChangeNumberFormatToTextForFilterComponent)
                {
                    EaUdfBase[] udfFunctionForFormulaString = GetUdfFunctionForFormulaString(iFormulaString, iWorksheet);
                    if (udfFunctionForFormulaString != null && udfFunctionForFormulaString.Length == 1)
                    {
                        EaUdfBase eaUdfBase = udfFunctionForFormulaString[0];
                        if (mAllowApplyingNumberFormat)
                        {
                            if (_numberFormatsHandler is IFormulaNumberFormatsHandlerOptimized nfHandleOpt)
                            {
                                var def = nfHandleOpt.CacheFormulaNumberFormat(iCol, iRow, eaUdfBase);

                                nfHandleOpt.ApplyFormulaNumberFormat(iWorksheet, def);
                            }
                            else if (_numberFormatsHandler is IFormulaNumberFormatsHandlerLegacy nfHandleLeg)
                            {
                                nfHandleLeg.ApplyFormulaNumberFormat(iWorksheet, iCol, iRow, eaUdfBase);
                            }
                        }

                        // Filter drop-down cells are switched to a text number format when the
                        // configuration asks for it.
                        bool changeToText = eaUdfBase is EaUdfSetFilterByDropDownBox;
                        if (ChangeNumberFormatToTextForFilterComponent && changeToText)
                        {
                            _numberFormatsHandler.ChangeFormulaNumberFormatToText(eaUdfBase);
                        }
                    }
                }

                if (BuildFddItem(iWorksheet, iCol, iRow, iFormulaString2))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Rewrites the local list separator to a comma only when three things hold. The static
        /// flag must be set, the string must contain the local separator and the formula must be
        /// simple. Example: with ";" local, =SAPSetFilterComponent("a";"b") becomes
        /// =SAPSetFilterComponent("a","b").
        /// </summary>
        public string CheckReplaceListSeparator(string iFormulaString)
        {
            if (ForceCommaListSeparatorWhenCachingFormulaStrings
                && iFormulaString.Contains(((CrSession)EaSession.Instance).FormatHelper.ListSeparator)
                && IsSimpleFormula(iFormulaString))
            {
                iFormulaString =
                    ReplaceListSeparatorInFormula(iFormulaString,
                        ((CrSession)EaSession.Instance).FormatHelper.ListSeparator, ",");
            }

            return iFormulaString;
        }

        private bool BuildFddItem(EaWorksheet iWorksheet, int iCol, int iRow, string iFormulaString)
        {
            return BuildFddItem(iWorksheet, iCol, iRow, iFormulaString, null);
        }

        /// <summary>
        /// Creates or updates the drop-down item for a filter formula in one cell. Each item is
        /// tied to its cell through a workbook name "SAP" plus the item key. Returns true when an
        /// item is created or updated, and false for other formulas or when an item with that key
        /// already exists in the second case.
        /// </summary>
        internal bool BuildFddItem(EaWorksheet iWorksheet, int iCol, int iRow, string iFormulaString, string iItemKey)
        {
            bool result = false;
            EaUdfBase[] udfFunctionForFormulaString = GetUdfFunctionForFormulaString(iFormulaString, iWorksheet);
            // First case: the formula resolves to exactly one cached drop-down filter function.
            if (udfFunctionForFormulaString != null && udfFunctionForFormulaString.Length == 1 && udfFunctionForFormulaString[0] is EaUdfSetFilterByDropDownBox)
            {
                IRange cell = iWorksheet.Worksheet.GetCells().GetCell(iCol, iRow);
                IName name = cell.Name;
                if (name == null)
                {
                    // A caller-supplied key is reused; otherwise the item manager generates a new
                    // key with prefix "Fdd".
                    string itemKey = iItemKey ?? mWbApplication.ItemManager.GenerateNewItemKey("Fdd");
                    string workbookName = "SAP" + itemKey;
                    IName oldName = mWbApplication.Workbook.Names.GetItem(workbookName);
                    // A workbook name with the same text is deleted before the name is added to
                    // this cell.
                    oldName?.Delete();
                    mWbApplication.Workbook.Names.Add(workbookName, cell);
                    EaFddItem eaFddItem = new EaFddItem(mWbApplication, itemKey);
                    eaFddItem.UpdateNewFunctions(udfFunctionForFormulaString);
                    EaRange eaRange = new EaRange();
                    eaRange.PioneerSheetId = iWorksheet.PioneerSheetId;
                    // EaCell takes row then column, the reverse of GetCell. Both corners are the
                    // same cell, giving a one-cell range.
                    var cell1 = new EaCell(iRow, iCol);
                    cell1.PioneerSheetId = iWorksheet.PioneerSheetId;
                    eaRange.P = cell1;
                    var cell2 = new EaCell(iRow, iCol);
                    cell2.PioneerSheetId = iWorksheet.PioneerSheetId;
                    eaRange.Q = cell2;
                    eaFddItem.EaRangeRequested = eaRange;
                    eaFddItem.EaRange = eaRange;
                    eaFddItem.FormulaString = iFormulaString;
                    eaFddItem.RegisterContextChanged();
                    // The cell's displayed text is kept as the item's old value.
                    object cellText = cell.Text;
                    if (cellText != null)
                    {
                        eaFddItem.OldValue = cellText.ToString();
                    }

                    iWorksheet.AddItem(eaFddItem);
                    result = true;
                }
                else
                {
                    // The existing name's first three characters are dropped to recover the item
                    // key. Only an existing drop-down item with that key is updated.
                    string itemKey = name.Name.Substring("SAP".Length);
                    if (mWbApplication.ItemManager.GetItem(itemKey) is EaFddItem eaFddItem2)
                    {
                        eaFddItem2.UpdateNewFunctions(udfFunctionForFormulaString);
                        eaFddItem2.FormulaString = iFormulaString;
                        result = true;
                    }
                }
            }
            else if (IsSimpleFormula(EaUdfBase.FormulaNames.SAPSetFilterComponent, iFormulaString))
            {
                IRange cell = iWorksheet.Worksheet.GetCells().GetCell(iCol, iRow);
                IName name = cell.Name;
                string itemKey = null;
                if (name != null)
                {
                    itemKey = name.Name.Substring("SAP".Length);
                }
                else
                {
                    itemKey = iItemKey ?? mWbApplication.ItemManager.GenerateNewItemKey("Fdd");
                    string workbookName = "SAP" + itemKey;
                    IName oldName = mWbApplication.Workbook.Names.GetItem(workbookName);
                    oldName?.Delete();
                    mWbApplication.Workbook.Names.Add(workbookName, cell);
                }

                // If an item with this key already exists, nothing is created and false is
                // returned.
                if (mWbApplication.ItemManager.GetItem(itemKey) != null)
                {
                    return result;
                }

                EaFddItem eaFddItem3 = new EaFddItem(mWbApplication, itemKey);
                EaRange eaRange2 = new EaRange();
                eaRange2.PioneerSheetId = iWorksheet.PioneerSheetId;
                var cell3 = new EaCell(iRow, iCol);
                cell3.PioneerSheetId = iWorksheet.PioneerSheetId;
                eaRange2.P = cell3;
                var cell4 = new EaCell(iRow, iCol);
                cell4.PioneerSheetId = iWorksheet.PioneerSheetId;
                eaRange2.Q = cell4;
                eaFddItem3.EaRangeRequested = eaRange2;
                eaFddItem3.EaRange = eaRange2;
                eaFddItem3.FormulaString = iFormulaString;
                eaFddItem3.RegisterContextChanged();
                object cellText = cell.Text;
                if (cellText != null)
                {
                    eaFddItem3.OldValue = cellText.ToString();
                }

                iWorksheet.AddItem(eaFddItem3);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Computes, per sheet, the bounding range of the cells linked since the last clear. Each
        /// key is parsed after its prefix as id_column_row, and keys whose column or row is not
        /// numeric are skipped. Example: links at column 2 row 5 and column 4 row 1 on one sheet
        /// give P at row 1 column 2 and Q at row 5 column 4.
        /// </summary>
        private Dictionary<EaWorksheet, EaRange> GetRangesForCells()
        {
            Dictionary<EaWorksheet, EaRange> dictionary = new Dictionary<EaWorksheet, EaRange>();
            foreach (string key in mUdfsByCell.Keys)
            {
                string[] array = key.Substring(EaUdfItem.ItemKeyPrefix.Length).Split('_');
                string id = array[0];
                int column = -1;
                int row = -1;
                if (!int.TryParse(array[1], out column) || !int.TryParse(array[2], out row))
                {
                    continue;
                }

                EaWorksheet eaWorksheetById = mWbApplication.ItemManager.GetEaWorksheetById(id);
                if (!dictionary.TryGetValue(eaWorksheetById, out var value))
                {
                    value = new EaRange();
                    value.Worksheet = eaWorksheetById;
                    var cell1 = new EaCell(row, column);
                    cell1.Worksheet = eaWorksheetById;
                    value.P = cell1;
                    var cell = new EaCell(row, column);
                    cell.Worksheet = eaWorksheetById;
                    value.Q = cell;
                    dictionary.Add(eaWorksheetById, value);
                }
                else
                {
                    if (column < value.P.Col)
                    {
                        value.P.Col = column;
                    }

                    if (row < value.P.Row)
                    {
                        value.P.Row = row;
                    }

                    if (column > value.Q.Col)
                    {
                        value.Q.Col = column;
                    }

                    if (row > value.Q.Row)
                    {
                        value.Q.Row = row;
                    }
                }
            }

            return dictionary;
        }

        /// <summary>
        /// With cached functions, the string counts as a formula array only when exactly one
        /// function resolves and it is an array formula. Without them, it counts as one when it
        /// matches any formula-name pattern that IsMultiValueFormula reports as multi-value.
        /// </summary>
        public bool IsCacheFormulaArray(string iFormulaString, EaWorksheet iWorksheet)
        {
            bool result = false;
            string formulaString = CheckReplaceListSeparator(iFormulaString);
            EaUdfBase[] udfFunctionForFormulaString = GetUdfFunctionForFormulaString(formulaString, iWorksheet);
            if (udfFunctionForFormulaString != null)
            {
                if (udfFunctionForFormulaString.Length == 1 && udfFunctionForFormulaString[0].IsFormulaArray)
                {
                    result = true;
                }
            }
            else
            {
                foreach (KeyValuePair<EaUdfBase.FormulaNames, Regex> item in mFormulaRegex)
                {
                    if (item.Value.Match(formulaString.ToLowerInvariant()).Success && EaUdfBase.IsMultiValueFormula(item.Key))
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Creates and registers the sheet's cache on first access, so callers never receive null.
        /// </summary>
        private EaFormulaStringCache GetFormulaStringCacheForSheet(EaWorksheet iWorksheet)
        {
            EaFormulaStringCache value = null;
            if (!mFormulaStringBySheet.TryGetValue(iWorksheet, out value))
            {
                value = new EaFormulaStringCache(iWorksheet, this);
                mFormulaStringBySheet.Add(iWorksheet, value);
            }

            return value;
        }

        /// <summary>
        /// Scans only formula cells of the target, found through SpecialCells, area by area.
        /// Returns true when any cell caused a formula-array entry or a drop-down item.
        /// </summary>
        private bool CacheNewFormulaStringsUsingSpecialCell(IRange target, IWorksheet worksheet)
        {
            bool result = false;
            EaWorksheet eaWorksheetByXlSheet = mWbApplication.ItemManager.GetEaWorksheetByXlSheet(worksheet);
            if (target.Count > 1)
            {
                IRange formulaRangesUsingSpecialCells = GetFormulaRangesUsingSpecialCells(target);
                // No formula cells, or a failing SpecialCells call, ends the scan with false.
                if (formulaRangesUsingSpecialCells == null)
                {
                    return result;
                }

                // The handler decides from the number of formula cells whether number formats may
                // be applied during this scan.
                mAllowApplyingNumberFormat = _numberFormatsHandler.IsApplyingOfNumberFormatsAllowed(formulaRangesUsingSpecialCells.Count);
                foreach (IRange area in formulaRangesUsingSpecialCells.Areas)
                {
                    int firstRow = area.Row;
                    int firstColumn = area.Column;
                    if (area.Count > 1)
                    {
                        // IRange.Formula having only one formula returns that formula "string", but multiple formulas returns 'obj[,]'
                        object[,] array;
                        int rowCount;
                        int columnCount;
                        try
                        {
                            array = (object[,])area.Formula;
                            rowCount = array.GetUpperBound(0);
                            columnCount = array.GetUpperBound(1);
                        }
                        catch (Exception)
                        {
                            CoLogger.Write("Exception trying to read Formula from " + worksheet.Name + "!" + area.Address, CoLogger.Severity.Warning);
                            array = null;
                            rowCount = area.LastRow - area.Row + 1;
                            columnCount = area.LastColumn - area.Column + 1;
                        }

                        // Bounds are one-based upper bounds, so they equal the counts. The loops
                        // read array elements at i + 1, j + 1 and pass zero-based offsets from the
                        // area's first cell.
                        for (int i = 0; i < rowCount; i++)
                        {
                            for (int j = 0; j < columnCount; j++)
                            {
                                object value = null;
                                if (array == null)
                                {
                                    value = area.GetCell(j, i).FormulaArray;
                                }
                                else
                                {
                                    value = array.GetValue(i + 1, j + 1);
                                }

                                // Non-string entries, such as null, are logged as errors and
                                // skipped.
                                if (value is string iFormulaString)
                                {
                                    if (CacheNewFormulaStrings(eaWorksheetByXlSheet, firstColumn + j, firstRow + i, iFormulaString))
                                    {
                                        result = true;
                                    }

                                    continue;
                                }

                                CoLogger.Write(string.Format("Unexpected formula type in cell {0}/{1} of {2}!{3}: {4}", new object[]
                                {
                                    i,
                                    j,
                                    worksheet.Name,
                                    area.Address,
                                    value
                                }), CoLogger.Severity.Error);
                            }
                        }

                        if (mStoreValueOfCell)
                        {
                            // StoreCellValues stores values only for cells whose formula is
                            // simple.
                            StoreCellValues(eaWorksheetByXlSheet, area);
                        }

                        continue;
                    }

                    try
                    {
                        string formulaString = GetFormulaString(area.Formula);
                        if (CacheNewFormulaStrings(eaWorksheetByXlSheet, firstColumn, firstRow, formulaString))
                        {
                            result = true;
                        }

                        // A single-cell area stores its value only for a simple formula. A
                        // single-cell target below stores it whatever the formula is.
                        if (mStoreValueOfCell && IsSimpleFormula(formulaString))
                        {
                            StoreCellValue(eaWorksheetByXlSheet, area);
                        }

                        continue;
                    }
                    catch (COMException ex2)
                    {
                        CoLogger.Write("Cannot access formula in cell " + worksheet.Name + "!" + area.Address, CoLogger.Severity.Error);
                        CoLogger.Write(ex2, CoLogger.Severity.Error);

                        continue;
                    }
                }
            }
            else
            {
                // A single-cell target always allows number formats, without asking the handler.
                mAllowApplyingNumberFormat = true;
                if (CacheNewFormulaStrings(eaWorksheetByXlSheet, target.Column, target.Row, (string)target.Formula))
                {
                    result = true;
                }

                if (mStoreValueOfCell)
                {
                    StoreCellValue(eaWorksheetByXlSheet, target);
                }
            }

            return result;
        }

        /// <summary>
        /// Scans a protected sheet by searching formula text for "SAP", "BexGetData" and
        /// "BexGetCellData" in row order. Each cell is processed once across all three searches,
        /// keyed by row and column. Returns true under the same conditions as the SpecialCells
        /// path.
        /// </summary>
        private bool CacheNewFormulaStringsUsingFind(IRange iTarget, IWorksheet iXlWorksheet)
        {
            if (iTarget == null)
            {
                CoLogger.Write("iTarget is NULL. This might cause unexpected results with formula caching", CoLogger.Severity.Warning);
            }

            bool result = false;
            Dictionary<string, IRange> dictionary = new Dictionary<string, IRange>();
            string key = null;
            EaWorksheet eaWorksheetByXlSheet = mWbApplication.ItemManager.GetEaWorksheetByXlSheet(iXlWorksheet);
            string newFormulaString = null;
            string[] strArray;
            strArray = new[] { "SAP", "BexGetData", "BexGetCellData" };
            foreach (string iFormulaStart in strArray)
            {
                IRange TotalLookupRange = null;
                IRange iAfter = null;
                IRange iAfter2 = null;
                do
                {
                    try
                    {
                        // The first hit is remembered in iAfter. The loop condition stops once
                        // Find wraps back to it.
                        if (iAfter == null && TotalLookupRange != null)
                        {
                            iAfter = TotalLookupRange;
                        }

                        TotalLookupRange = iTarget?.Find(iFormulaStart, iAfter2, EaXlFindLookIn.xlFormulas,
                            EaXlFindLookAt.xlPart, EaXlSearchOrder.xlByRows, EaXlSearchDirection.xlNext);
                        if (TotalLookupRange == null)
                        {
                            CoLogger.Write("lLookupRange is NULL. This might cause unexpected results with formula caching",
                                CoLogger.Severity.Warning);
                        }

                        iAfter2 = TotalLookupRange;
                        int row = TotalLookupRange == null ? -1 : TotalLookupRange.Row;
                        int column = TotalLookupRange == null ? -1 : TotalLookupRange.Column;
                        key = row + "_" + column;
                        if (!dictionary.ContainsKey(key))
                        {
                            // We get the content of the cell like this. Just using TotalLookupRange(lIndexRow, lIndexColumn).FormulaLocal would result in double calls of SAP functions.
                            newFormulaString = (string)(TotalLookupRange == null ? null : TotalLookupRange.Formula);
                            if (CacheNewFormulaStrings(eaWorksheetByXlSheet, column, row, newFormulaString))
                            {
                                result = true;
                            }

                            if (mStoreValueOfCell)
                            {
                                // Value2 arrays are converted to string arrays before being
                                // stored.
                                object value = TotalLookupRange == null ? null : TotalLookupRange.Value2;
                                if (value is Array valueArray)
                                {
                                    value = EaUtils.CloneCellValueArrayToStringArray(valueArray);
                                }

                                StoreCellValue(value, EaUdfItem.CreateUDFKey(eaWorksheetByXlSheet, column, row));
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Errors during a search step are logged at information level and the loop
                        // condition decides whether to continue.
                        CoLogger.Write(e, CoLogger.Severity.Information);
                    }
                } while (TotalLookupRange != null && !TotalLookupRange.IsEquals(iAfter));
            }

            return result;
        }

        /// <summary>
        /// Stores values of simple-formula cells in a multi-cell area. A plain range is read as
        /// one-based Value2 and Formula arrays. An array-formula range stores the whole array's
        /// value once, under its top-left cell's key.
        /// </summary>
        private void StoreCellValues(EaWorksheet worksheet, IRange range)
        {
            if (!range.HasArray)
            {
                // The cast assumes more than one cell. The only caller passes areas with more than
                // one cell.
                object[,] values = (object[,])range.Value2;
                try
                {
                    object[,] formulas = (object[,])range.Formula;
                    int rowCount = values.GetUpperBound(0);
                    int columnCount = values.GetUpperBound(1);
                    int row = range.Row;
                    int column = range.Column;
                    for (int i = 0; i < rowCount; i++)
                    {
                        for (int j = 0; j < columnCount; j++)
                        {
                            object value = values.GetValue(i + 1, j + 1);
                            if (value is Array lValueArray)
                            {
                                value = EaUtils.CloneCellValueArrayToStringArray(lValueArray);
                            }

                            if (formulas.GetValue(i + 1, j + 1) is string iFormulaString && IsSimpleFormula(iFormulaString))
                            {
                                StoreCellValue(value, EaUdfItem.CreateUDFKey(worksheet, column + j, row + i));
                            }
                        }
                    }
                }
                catch (COMException ex)
                {
                    CoLogger.Write("Cannot access formula in " + range.Worksheet?.Name + "!" + range.Address, CoLogger.Severity.Error);
                    CoLogger.Write(ex, CoLogger.Severity.Error);
                }
            }
            else
            {
                IRange currentArray = range.CurrentArray;
                object cellValue = currentArray.Value2;
                if (cellValue is Array valueArray)
                {
                    cellValue = EaUtils.CloneCellValueArrayToStringArray(valueArray);
                }

                if (currentArray.FormulaArray is string iFormulaString2 && IsSimpleFormula(iFormulaString2))
                {
                    StoreCellValue(cellValue, EaUdfItem.CreateUDFKey(worksheet, currentArray.Column, currentArray.Row));
                }
            }
        }

        /// <summary>
        /// Stores one cell's current value under that cell's UDF key, converting array values to
        /// string arrays.
        /// </summary>
        private void StoreCellValue(EaWorksheet worksheet, IRange range)
        {
            object value = range.Value2;
            if (value is Array valueArray)
            {
                value = EaUtils.CloneCellValueArrayToStringArray(valueArray);
            }

            StoreCellValue(value, EaUdfItem.CreateUDFKey(worksheet, range.Column, range.Row));
        }

        /// <summary>
        /// Boxed int values are not stored, and any earlier value under the key stays. Other values
        /// replace the stored one.
        /// </summary>
        private void StoreCellValue(object iValue, string iKey)
        {
            if (iValue is int)
            {
                return;
            }

            if (mStoredCellValue.ContainsKey(iKey))
            {
                mStoredCellValue[iKey] = iValue;
            }
            else
            {
                mStoredCellValue.Add(iKey, iValue);
            }
        }

        /// <summary>
        /// Returns a cached compiled pattern, compiling and caching it on first request. The
        /// patterns have no options, so matching is case-sensitive.
        /// </summary>
        private Regex GetRegex(string iPattern)
        {
            if (mRegexCache.ContainsKey(iPattern))
            {
                return mRegexCache[iPattern];
            }

            Regex regex = new Regex(iPattern);
            mRegexCache.Add(iPattern, regex);
            return regex;
        }

        /// <summary>
        /// Returns a string formula unchanged. A two-dimensional array yields its element at the
        /// lower bounds, the top-left formula. Anything else, including null or a non-string
        /// top-left element, yields null.
        /// </summary>
        private string GetFormulaString(object formulaLocalObject)
        {
            if (formulaLocalObject is string result)
            {
                return result;
            }

            if (formulaLocalObject is object[,] array && array.GetValue(array.GetLowerBound(0), array.GetLowerBound(1)) is string topLeftFormula)
            {
                return topLeftFormula;
            }

            return null;
        }

        /// <summary>
        /// Runs SpecialCells with session events suppressed and restores the earlier setting in
        /// finally. Any exception is swallowed and yields null; SpecialCells throws, for example,
        /// when no formula cells exist.
        /// </summary>
        private IRange GetFormulaRangesUsingSpecialCells(IRange range)
        {
            IRange result = null;
            bool ignoreEvents = EaSession.Instance.IgnoreEvents;
            EaSession.Instance.IgnoreEvents = true;
            try
            {
                result = range.SpecialCells(EaXlCellType.xlCellTypeFormulas);
            }
            catch (Exception) { }
            finally
            {
                EaSession.Instance.IgnoreEvents = ignoreEvents;
            }
            return result;
        }

        /// <summary>
        /// Detaches the context-changed handler attached in the constructor. Until then the
        /// session's event keeps a reference to this manager.
        /// </summary>
        public void Release()
        {
            ((CoSession)EaSession.Instance).CommandManager.MainCommandProcessor.ContextChanged -=
                OnContextChanged;
        }

        /// <summary>
        /// Counts distinct parameter sets per formula name. Empty names and names without instances
        /// are left out, and null is returned only when the cache itself is null.
        /// </summary>
        public Dictionary<string, int> GetFormulaCount()
        {
            if (mUdfCache == null)
            {
                return null;
            }

            Dictionary<string, int> lFormulaCount = new Dictionary<string, int>();
            foreach (var kvp in mUdfCache)
            {
                var formulaName = kvp.Key;
                var formulaInstance = kvp.Value;
                if (!String.IsNullOrEmpty(formulaName) && formulaInstance != null && formulaInstance.Count != 0)
                {
                    lFormulaCount[formulaName] = formulaInstance.Count;
                }
            }
            return lFormulaCount;
        }

        /// <summary>
        /// Returns the second comma-separated argument between the first '(' and the last ')',
        /// trimmed and without surrounding quotes. Every comma splits, including commas inside
        /// quotes. Example: =F("DS", "Dim") gives the argument "Dim" in quotes, and Substring(1, 4
        /// - 1) returns Dim. With fewer than two arguments the result is null.
        /// </summary>
        public static string GetDimensionFromFormulaString(string iFormulaString)
        {
            int openParenthesis = iFormulaString.IndexOf('(');
            int closeParenthesis = iFormulaString.LastIndexOf(')');
            string[] array = iFormulaString.Substring(openParenthesis + 1, closeParenthesis - openParenthesis - 1).Split(",".ToCharArray());
            if (array.Length > 1)
            {
                string argument = array[1].Trim();
                if (argument.StartsWith("\"") && argument.EndsWith("\""))
                {
                    return argument.Substring(argument.IndexOf("\"") + 1, argument.LastIndexOf("\"") - 1);
                }

                return argument;
            }

            return null;
        }

        /// <summary>
        /// Returns the first argument only when it is quoted, with the quotes removed. Example:
        /// =F("DS","Dim") gives DS, while an unquoted first argument such as a cell reference
        /// yields null.
        /// </summary>
        public static string GetDataSourceFromFormulaString(string iFormulaString)
        {
            int openParenthesis = iFormulaString.IndexOf('(');
            int closeParenthesis = iFormulaString.LastIndexOf(')');
            string[] array = iFormulaString.Substring(openParenthesis + 1, closeParenthesis - openParenthesis - 1).Split(",".ToCharArray());
            if (array.Length != 0)
            {
                string argument = array[0].Trim();
                if (argument.StartsWith("\"") && argument.EndsWith("\""))
                {
                    return argument.Substring(argument.IndexOf("\"") + 1, argument.LastIndexOf("\"") - 1);
                }
            }

            return null;
        }

        /// <summary>
        /// Joins the parts with ';' so DisplayRefreshWarnings can split them again. The first part
        /// is the warning code.
        /// </summary>
        public void AddRefreshWarning(string[] warnings)
        {
            string message = string.Join(";", warnings);
            _refreshWarnings.Enqueue(message);
        }

        /// <summary>
        /// Drains all queued warnings, logs them, then turns each distinct known code into a user
        /// message. Unknown codes are only logged, and duplicates are shown once.
        /// </summary>
        private void DisplayRefreshWarnings()
        {
            if (_refreshWarnings.IsEmpty)
            {
                return;
            }
            var list = new List<string>();
            // Loops until the queue is empty, retrying if TryDequeue fails while other threads
            // change the queue.
            while (!_refreshWarnings.IsEmpty)
            {
                if (_refreshWarnings.TryDequeue(out var warning))
                {
                    list.Add(warning);
                }
            }

            CoLogger.Write("All warnings:\r\n" + string.Join("\r\n", list.Distinct()), CoLogger.Severity.Information);
            foreach (string errorString in list.Distinct())
            {
                CoMessengerConfig config = null;
                string[] array = errorString.Split(new char[] {';'});
                switch (array[0].ToString())
                {
                    case "SIZE_LIMIT_EXCEEDED":
                        // With exactly two extra parts, they fill the message's Var1 and Var2.
                        // Example: "SIZE_LIMIT_EXCEEDED;A;B" sets Var1 to A and Var2 to B; any
                        // other part count gives the message without them.
                        if (array.Length == 3)
                        {
                            config = new CoMessengerConfig(CoeMessageType.Warning, 114215)
                            {
                                Var1 = array[1],
                                Var2 = array[2]
                            };
                        }
                        else
                        {
                            config = new CoMessengerConfig(CoeMessageType.Warning, 114215);
                        }

                        break;
                    case "NO_DATA_AVAILABLE":
                        config = new CoMessengerConfig(CoeMessageType.Warning, 114216);
                        break;
                    case "USER_NOT_AUTHORIZED":
                        config = new CoMessengerConfig(CoeMessageType.Warning, 114217);
                        break;
                    case "INVALID_VARIABLE_VALUES":
                        config = new CoMessengerConfig(CoeMessageType.Warning, 114218);
                        break;
                    case "UNSUBMITTED_VARIABLES":
                        config = new CoMessengerConfig(CoeMessageType.Warning, 114219);
                        break;
                    case "DATA_ACCESS_PROBLEMS":
                        config = new CoMessengerConfig(CoeMessageType.Warning, 114220);
                        break;
                    case "STEP_FAILED_AUTORETRY":
                        config = new CoMessengerConfig(CoeMessageType.Warning, 114221);
                        break;
                    case "INVALID_QUERY_VIEW_STATE":
                        config = new CoMessengerConfig(CoeMessageType.Warning, 114222);
                       break;
                }

                if (config != null)
                {
                    CrSession.Instance.Messenger.Add(config);
                }
            }
        }
    }
}
