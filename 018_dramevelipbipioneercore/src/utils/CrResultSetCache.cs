/*
 * Keeps lazily rebuilt lookup tables over a query view's dimensions, result-set axes and members,
 * so that key or text values can be resolved to members, axis tuples and data cells without
 * scanning the grid. It has three independent caches (dimensions, result members and tuples,
 * single selections), each with a dirty flag; onEvent sets all the flags, and each public getter
 * calls the matching Ensure method, so a rebuild happens only on the first access after a change.
 * The result cache first ensures the dimension cache, because member caching reads the
 * presentation flags and the case-sensitivity list built there. Lookups build a tuple key by
 * joining member KEY values with "|", then read the row and column indexes stored under that key
 * to fetch the data cell.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.structure;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using System;

using System.Collections.Generic;
using System.Linq;
using System.Text;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.utils
{
    /// <summary>
    /// Registered as an event listener so query view notifications can mark every cache stale; all
    /// data is read from the query view passed to the constructor.
    /// </summary>
    public class CrResultSetCache : IEventListener
    {
        // Member-Cache for Key-Figures structure
        private  Dictionary<string, Dictionary<string, MemberCacheValue>> _membersCacheByText;
        // Member-Cache for all dimensions
        private  Dictionary<string, Dictionary<string, MemberCacheValue>> _membersCacheByExternalKey;
        // Member-Cache for all dimensions
        private Dictionary<string, Dictionary<string, IQvCharacteristicMember>> _membersCacheByInternalKey;
        // Members manually looked up by InfoObject.lookupMember(...) that could not be matched otherwise
        private Dictionary<string, Dictionary<string, ICharacteristicMember>> _manualLookupMembersCache;

        /// <summary>
        /// Maps a column tuple key such as "A|B|" (each member's KEY value followed by "|") to the
        /// column indexes where that tuple occurs in the current result set.
        /// </summary>
        private Dictionary<string, TupleCacheValue> _columnTuplesCacheByKey;
        /// <summary>
        /// Same layout as the column map, built from the rows axis of the result set.
        /// </summary>
        private Dictionary<string, TupleCacheValue> _rowTuplesCacheByKey;

        // Dimension-Cache: For fast access by dimension key to calculate lookupValues of single members
        private Dictionary<string, IQvCharacteristic> _dimensionsByKey = null;
        // Dimension-Cache: For fast access by dimension text to calculate lookupValues of single members
        private Dictionary<string, IQvCharacteristic> _dimensionsByText = null;
        // List of dimensions whose key contain lowercase letters
        private List<string> _dimensionsSupportingLowercaseLetters = null;
        // Dimensions of column axis
        private Dictionary<string, IQvCharacteristic> _columnAxisDimensions = null;
        // Dimensions of row axis
        private Dictionary<string, IQvCharacteristic> _rowAxisDimensions = null;
        // Keyfigures structure in result grid
        private IQvStructure _keyFiguresStructure = null;
        // Presentation availability in grid. Maps dimensions and node types to available presentations
        private Dictionary<string, int> _presentationAvailabilityInGrid = null;

        // Single selection cache: For fast access by dimension name to retrieve the current single selection value
        private Dictionary<string, string> _singleSelectionDictionary;

        /// <summary>
        /// Wrapper kept for GetQuery and for the HANA detection done in the constructor.
        /// </summary>
        private CrQueryView _crQueryView;

        /// <summary>
        /// Raised by UpdateResultCache when the result set is not in DATA_AVAILABLE state; the
        /// first argument is the state name, and for SIZE_LIMIT_EXCEEDED the configured limit and
        /// the actual size follow.
        /// </summary>
        public event EventHandler<string[]> UpdateErrorOccurred = null;

        /**
        * We need to ignore escaping ('\#' and '\##' become '#' and '##', respectively) in the Member-Key
        * because the HANA-JDBC hands over '\#' and '\##' escaped in the "VALUE" field of the result-set
        * XML. The '\' then gets removed in DSR-Caching. Because of that, we get an exception if we later
        * call get...ResultSet().getDataCell(col, row) but not if we hand over '#' or '##'.
        */

        public const string TOTAL_MEMBER_KEY = "TOTAL";
        /// <summary>
        /// Matched without regard to case in the member lookups and replaced by TOTAL_MEMBER_KEY
        /// before the cache is searched, so either spelling finds the total member.
        /// </summary>
        public const string TOTAL_MEMBER_KEY_DE = "SUMME";
        /// <summary>
        /// Stored in SingleSelectionDictionary for dimensions without a single-member selection,
        /// including dimensions whose selection lookup threw.
        /// </summary>
        public const string SINGLE_SELECTION_UNSPECIFIED = "!SPECIFIED";

        /// <summary>
        /// The three flags start true so the first access builds every cache; onEvent sets them all
        /// back to true.
        /// </summary>
        private bool _rebuildOfResultCacheNecessary = true;
        /// <summary>
        /// Covers only _singleSelectionDictionary and is independent of the other two flags.
        /// </summary>
        private bool _rebuildOfSingleSelectionCacheNecessary = true;
        /// <summary>
        /// When true, UpdateDimensionCache recreates the dimension maps, the key figure structure
        /// and the presentation flags.
        /// </summary>
        private bool _rebuildOfDimensionCacheNecessary = true;

        /// <summary>
        /// GetMember accepts a text lookup result only when the member's name equals this value,
        /// which lets not-assigned hierarchy members be found after the key lookup fails.
        /// </summary>
        private const string NotAssignedNodeKey = "REST_H"; // if node, use this for lookup
        /// <summary>
        /// Appended as the tuple key segment for a value that resolves to no member and is not a
        /// total, keeping the later segments in their positions.
        /// </summary>
        private const string MemberNotFoundIndicator = "~#$-N07_F0UND-$#~";

        /// <summary>
        /// Query view taken from the table design manager; every cache is built from it, and it may
        /// be a different object from the wrapper's QueryView.
        /// </summary>
        private IQueryView _queryView = null;

        /// <summary>
        /// Fixed in the constructor; when true, GetMemberKey prefixes a backslash to member keys
        /// that are exactly "#" or "##", so cached keys match the escaped values the result set
        /// expects.
        /// </summary>
        public bool IgnoreEscapingForSlashHashAndSlashDoubleHash { get; }

        /// <summary>
        /// Builds nothing; all caches are filled lazily on first access. The escaping mode is
        /// decided here once and applies to every key built by this instance.
        /// </summary>
        public CrResultSetCache(CrQueryView crQueryView)
        {
            _crQueryView = crQueryView;
            IgnoreEscapingForSlashHashAndSlashDoubleHash = IsHanaDataSource(_crQueryView);

            // The cast has no null check, so a module manager that is not an IModuleManager throws
            // here.
            IModuleManager mm = crQueryView.QueryView.getModuleManager() as IModuleManager;
            _queryView = mm.getTableDesignManager().getQueryView();
        }

        /// <summary>
        /// Call this before reading any dimension field; it rebuilds only while the dimension flag
        /// is set.
        /// </summary>
        private void EnsureDimensionCache()
        {
            if (_rebuildOfDimensionCacheNecessary)
            {
                UpdateDimensionCache();
            }
        }

        /// <summary>
        /// Replaces all dimension maps, scans every characteristic of the query view, and then the
        /// column and row axes, recording axis membership by name. The key figure structure is the
        /// first IQvStructure with key figures, searched in that order: characteristics, then
        /// columns, then rows.
        /// </summary>
        private void UpdateDimensionCache()
        {
            int size = _queryView.getCharacteristicsExt().size();
            _dimensionsByKey = new Dictionary<string, IQvCharacteristic>(size);
            _dimensionsByText = new Dictionary<string, IQvCharacteristic>(size);
            _dimensionsSupportingLowercaseLetters = new List<string>(size);

            _columnAxisDimensions = new Dictionary<string, IQvCharacteristic>();
            _rowAxisDimensions = new Dictionary<string, IQvCharacteristic>();

            _dimensionsByKey.Clear();
            _dimensionsByText.Clear();
            _columnAxisDimensions.Clear();
            _rowAxisDimensions.Clear();

            _keyFiguresStructure = null;
            // Holds bit flags per dimension and per dimension/hierarchy/node type combination;
            // CacheDimension fills it and CacheMember reads it to decide which member caches get
            // an entry.
            _presentationAvailabilityInGrid = new Dictionary<string, int>();

            IUnmodifiableList characteristics = _queryView.getCharacteristicsExt();
            IQvCharacteristic dimension = default;
            int dimensionSize = characteristics.size();
            for (int i = 0; i < dimensionSize; i++)
            {
                dimension = (IQvCharacteristic)characteristics.get(i);
                // CacheDimension must run before any member is cached, since it records the
                // presentation flags and the case-sensitive dimensions used by CacheMember.
                CacheDimension(dimension);

                if (_keyFiguresStructure == null && dimension is IQvStructure)
                {
                    IQvStructure structure = dimension as IQvStructure;
                    if (structure.containsKeyfigures())
                    {
                        _keyFiguresStructure = structure;
                    }
                }
            }

            IQvAxis axis = _queryView.getColumnsAxis();
            size = axis.countCharacteristics();
            for (int i = 0; i < size; i++)
            {
                dimension = axis.getQvCharacteristic(i);

                if (_keyFiguresStructure == null && dimension is IQvStructure)
                {
                    IQvStructure structure = dimension as IQvStructure;
                    if (structure.containsKeyfigures())
                    {
                        _keyFiguresStructure = structure;
                    }
                }
                // Add throws if two characteristics on the column axis share a name.
                _columnAxisDimensions.Add(dimension.getName(), dimension);
            }

            axis = _queryView.getRowsAxis();
            size = axis.countCharacteristics();
            for (int i = 0; i < size; i++)
            {
                dimension = axis.getQvCharacteristic(i);

                if (_keyFiguresStructure == null && dimension is IQvStructure)
                {
                    IQvStructure structure = dimension as IQvStructure;
                    if (structure.containsKeyfigures())
                    {
                        _keyFiguresStructure = structure;
                    }
                }
                _rowAxisDimensions.Add(dimension.getName(), dimension);
            }
            // Cleared only after all three scans finish, so an exception midway leaves the flag
            // set and the next access rebuilds from scratch.
            _rebuildOfDimensionCacheNecessary = false;
        }

        /// <summary>
        /// Call this before reading the member or tuple caches; it rebuilds only while the result
        /// flag is set.
        /// </summary>
        private void EnsureCache()
        {
            if (_rebuildOfResultCacheNecessary)
            {
                UpdateResultCache();
            }
        }

        /// <summary>
        /// Recreates the member and tuple caches from the current result set: every member in every
        /// column and row tuple is cached, tuple keys are recorded with their indexes, and
        /// single-member selections on the free axis are cached as well. A non-DATA_AVAILABLE state
        /// raises UpdateErrorOccurred, but building continues with whatever axes the result set
        /// returns.
        /// </summary>
        private void UpdateResultCache()
        {
            // Must run first: CacheMember depends on _presentationAvailabilityInGrid and
            // _dimensionsSupportingLowercaseLetters.
            EnsureDimensionCache();

            IResultSet resultSet = _queryView.getResultSet();
            ResultSet.State resultSetState = resultSet.getState();

            if (!resultSetState.Equals(ResultSet.State.DATA_AVAILABLE))
            {
                string resultSetStateString = resultSetState.ToString();
                List<string> parameterList = new List<string> { resultSetStateString };

                if ("SIZE_LIMIT_EXCEEDED".Equals(resultSetStateString, StringComparison.OrdinalIgnoreCase))
                {
                    // Example: with a limit of 500000 and a result of 750000 cells, the event
                    // arguments are the state name, then "500000", then "750000".
                    parameterList.Add(_queryView.getResultSetSizeLimit().ToString());
                    parameterList.Add(resultSet.getResultSetSize().ToString());
                }
                UpdateErrorOccurred?.Invoke(this, parameterList.ToArray());
            }

            int dimensionSize = _queryView.getCharacteristicsExt().size();
            _membersCacheByText = new Dictionary<string, Dictionary<string, MemberCacheValue>>(dimensionSize);
            _membersCacheByExternalKey = new Dictionary<string, Dictionary<string, MemberCacheValue>>(dimensionSize);
            _membersCacheByInternalKey = new Dictionary<string, Dictionary<string, IQvCharacteristicMember>>(dimensionSize);

            // The capacity is twice the axis size and only pre-sizes the map; duplicate tuples
            // make the real count lower.
            _columnTuplesCacheByKey = new Dictionary<string, TupleCacheValue>(resultSet.getColumnsAxis().size() * 2);
            _rowTuplesCacheByKey = new Dictionary<string, TupleCacheValue>(resultSet.getRowsAxis().size() * 2);

            // Manual lookups are bound to one result set: each rebuild drops the entries added by
            // AddManualLookupDimensionMember.
            _manualLookupMembersCache = new Dictionary<string, Dictionary<string, ICharacteristicMember>>();

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                CoTicker.StartTime("UpdateResultCache");
            _membersCacheByText.Clear();
            _membersCacheByExternalKey.Clear();
            _columnTuplesCacheByKey.Clear();
            _rowTuplesCacheByKey.Clear();

            // Columns-Cache: Build cache form CURRENT result set
            IRsAxis columnResultSetAxis = resultSet.getColumnsAxis();
            IRsAxisTuple tuple = null;
            StringBuilder tupleKey = new StringBuilder();
            if (columnResultSetAxis != null)
            {
                int size = columnResultSetAxis.size();
                for (int i = 0; i < size; i++)
                {
                    tuple = columnResultSetAxis.getTuple(i);
                    // The builder is shared across tuples, so it is reset before each key is
                    // assembled.
                    tupleKey.Length = 0;
                    int tupleSize = tuple.size();
                    for (int j = 0; j < tupleSize; j++)
                    {
                        IQvCharacteristicMember member = tuple.getElement(j).getCharacteristicMember();
                        // Caching each member while its key is built means every member that
                        // appears on an axis can later be found by key or text.
                        CacheMember(member);
                        tupleKey.Append(GetMemberKey(member, Presentation.KEY, IgnoreEscapingForSlashHashAndSlashDoubleHash));
                        tupleKey.Append("|");
                    }

                    // Add throws ArgumentException for a key that is already present; the catch
                    // then appends this index to the existing entry, so FirstIndex stays the first
                    // occurrence.
                    try
                    {
                        TupleCacheValue tupleValue = new TupleCacheValue();
                        tupleValue.FirstIndex = i;
                        tupleValue.AllIndexes.Add(i);
                        _columnTuplesCacheByKey.Add(tupleKey.ToString(), tupleValue);
                    }
                    catch (Exception)
                    {
                        TupleCacheValue tupleValue = null;
                        if (_columnTuplesCacheByKey.TryGetValue(tupleKey.ToString(), out tupleValue))
                        {
                            // Example: if tuple key "A|TOTAL|" occurs at columns 2 and 7, the
                            // entry holds FirstIndex 2 and AllIndexes [2, 7].
                            tupleValue.AllIndexes.Add(i);
                        }
                    }
                }
            }

            // Rows-Cache: Build cache form CURRENT result set
            IRsAxis rowsResultSetAxis = resultSet.getRowsAxis();
            tuple = null;
            if (rowsResultSetAxis != null)
            {
                int size = rowsResultSetAxis.size();
                for (int i = 0; i < size; i++)
                {
                    tuple = rowsResultSetAxis.getTuple(i);
                    tupleKey.Length = 0;
                    int tupleSize = tuple.size();
                    for (int j = 0; j < tupleSize; j++)
                    {
                        IQvCharacteristicMember member = tuple.getElement(j).getCharacteristicMember();
                        CacheMember(member);
                        tupleKey.Append(GetMemberKey(member, Presentation.KEY, IgnoreEscapingForSlashHashAndSlashDoubleHash));
                        tupleKey.Append("|");
                    }

                    string tupleKeyString = tupleKey.ToString();
                    TupleCacheValue tupleValue = null;
                    // Same bookkeeping as the column loop, done with TryGetValue rather than an
                    // exception: a repeated row key only appends its index.
                    if (_rowTuplesCacheByKey.TryGetValue(tupleKeyString, out tupleValue))
                    {
                        tupleValue.AllIndexes.Add(i);
                    }
                    else
                    {
                        tupleValue = new TupleCacheValue();
                        tupleValue.FirstIndex = i;
                        tupleValue.AllIndexes.Add(i);
                        _rowTuplesCacheByKey.Add(tupleKeyString, tupleValue);
                    }
                }
            }

            // FreeStructure-Cache: Build cache form CURRENT query view
            java.util.List characteristics = _queryView.getAxis(Axis.FREE).getCharacteristics();
            // Free characteristics are not on the grid, so only a single selected member per
            // characteristic is cached; this makes filter values resolvable by key or text too.
            for (int i = 0, size = characteristics.size(); i < size; i++)
            {
                var characteristic = (IQvCharacteristic)characteristics.get(i);
                IComponentList characteristicSelection = null;
                try
                {
                    characteristicSelection = characteristic.getEffectiveSelection();
                }
                catch (Exception e)
                {
                    // A failing selection lookup is logged at verbose level and treated as no
                    // selection, so one characteristic cannot stop the rebuild.
                    CoLogger.Write($"Exception calling getEffectiveSelection() for characteristic {characteristic.getName()}", e, CoLogger.Severity.Verbose);
                }
                if (characteristicSelection != null && characteristicSelection.isSingleMemberSelection())
                {
                    CacheMember((IQvCharacteristicMember)characteristicSelection.getSingleMember());
                }
            }

            // Set before the optional timing log, after every part of the cache is complete.
            _rebuildOfResultCacheNecessary = false;
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                CoLogger.Write(string.Format("{0}: {1}", CoTicker.EndTime("UpdateResultCache"), "UpdateResultCache"), CoLogger.Severity.Verbose);
        }

        /// <summary>
        /// SingleSelectionDictionary calls this; it rebuilds only while its own flag is set.
        /// </summary>
        private void EnsureSingleSelectionCache()
        {
            if (_rebuildOfSingleSelectionCacheNecessary)
            {
                UpdateSingleSelectionCache();
            }
        }

        /// <summary>
        /// Maps each characteristic name, with its original case, to the name of its single
        /// selected member, or to SINGLE_SELECTION_UNSPECIFIED. Elements of the characteristics
        /// list that are not IQvCharacteristic are skipped.
        /// </summary>
        private void UpdateSingleSelectionCache()
        {
            _singleSelectionDictionary = new Dictionary<string, string>();

            var iterator = (_queryView.getCharacteristicsExt() as java.util.List).iterator();
            while (iterator.hasNext())
            {
                var element = iterator.next();
                if (element is IQvCharacteristic dimension)
                {
                    IComponentList dimensionSelection = null;
                    try
                    {
                        dimensionSelection = dimension.getEffectiveSelection();
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write($"Exception calling getEffectiveSelection() for dimension {dimension.getName()}", e, CoLogger.Severity.Verbose);
                    }

                    if (dimensionSelection != null && dimensionSelection.isSingleMemberSelection())
                    {
                        IComponent component = dimensionSelection;
                        IInfoObjectMember singleMember = component.getSingleMember();
                        // Add throws if two characteristics have the same name, since keys keep
                        // their original case here.
                        _singleSelectionDictionary.Add(dimension.getName(), singleMember.getName());
                    }
                    else
                    {
                        _singleSelectionDictionary.Add(dimension.getName(), SINGLE_SELECTION_UNSPECIFIED);
                    }
                }
            }

            _rebuildOfSingleSelectionCacheNecessary = false;
        }

        /// <summary>
        /// Any event marks all caches stale without rebuilding; the work is deferred to the next
        /// getter, so several events in a row cost one rebuild.
        /// </summary>
        public void onEvent(IEvent ie)
        {
            _rebuildOfResultCacheNecessary = true;
            _rebuildOfSingleSelectionCacheNecessary = true;
            _rebuildOfDimensionCacheNecessary = true;
        }

        /// <summary>
        /// Returns null if no structure on the query view or its axes contains key figures.
        /// </summary>
        public IQvStructure GetKeyFiguresStructure()
        {
            EnsureDimensionCache();
            return _keyFiguresStructure;
        }

        /// <summary>
        /// The match ignores case, because CacheDimension stores dimension names lowercased; an
        /// unknown key returns null.
        /// </summary>
        public IQvCharacteristic GetDimensionByKey(string dimensionKey)
        {
            EnsureDimensionCache();

            IQvCharacteristic dimension = null;
            _dimensionsByKey.TryGetValue(dimensionKey.ToLower(), out dimension);
            return dimension;
        }

        /// <summary>
        /// Text match without regard to case; when two dimensions share a text, the first one in
        /// characteristic order is returned.
        /// </summary>
        public IQvCharacteristic GetDimensionByText(string dimensionText)
        {
            EnsureDimensionCache();

            IQvCharacteristic dimension = null;
            _dimensionsByText.TryGetValue(dimensionText.ToLower(), out dimension);

            return dimension;
        }

        /// <summary>
        /// Looks in the internal key cache of the key figure structure. The key keeps its case only
        /// if the structure's member names are STRING-typed; otherwise it is lowercased to match
        /// how CacheMember stored it. Returns null without a key figure structure.
        /// </summary>
        public IQvCharacteristicMember GetMeasureMemberByInternalKey(string measureKey)
        {
            EnsureCache();

            IQvCharacteristicMember measureMember = null;
            Dictionary<string, IQvCharacteristicMember> membersCache = null;

            // Null when no key figure structure exists, which skips the lookup and returns null.
            string characteristicKey = _keyFiguresStructure?.getName()?.ToLower();
            if (characteristicKey != null && _membersCacheByInternalKey.TryGetValue(characteristicKey, out membersCache))
            {
                membersCache.TryGetValue(_dimensionsSupportingLowercaseLetters.Contains(characteristicKey)
                    ? measureKey
                    : measureKey.ToLower(), out measureMember);
            }

            return measureMember;
        }

        /// <summary>
        /// Returns the cache entry with the first member and the number of distinct members sharing
        /// this external key, so a Count above 1 shows an ambiguous key. Example: "summe" becomes
        /// "TOTAL", then "total" for a dimension whose keys are lowercased, which matches the
        /// lowercased total entry made by CacheMember.
        /// </summary>
        public MemberCacheValue GetDimensionMemberCacheValueByExternalKey(ICharacteristic dimension, string memberKey)
        {
            EnsureCache();

            MemberCacheValue memberCacheValue = null;
            Dictionary<string, MemberCacheValue> memberCache = null;

            string dimensionName = dimension.getName().ToLower();
            if (_membersCacheByExternalKey.TryGetValue(dimensionName, out memberCache))
            {
                if (String.Compare(memberKey, TOTAL_MEMBER_KEY_DE, true /* ignore case */) == 0)
                {
                    memberKey = TOTAL_MEMBER_KEY;
                }
                memberCache.TryGetValue(_dimensionsSupportingLowercaseLetters.Contains(dimensionName) ? memberKey : memberKey.ToLower(), out memberCacheValue);
            }

            return memberCacheValue;
        }

        public IQvCharacteristicMember GetDimensionMemberByExternalKey(ICharacteristic dimension, string memberKey)
        {
            EnsureCache();

            // The call repeats EnsureCache, which does nothing once the flag is cleared.
            MemberCacheValue memberCacheValue = GetDimensionMemberCacheValueByExternalKey(dimension, memberKey);
            return memberCacheValue?.FirstMember;
        }

        /// <summary>
        /// Searches the cache filled from each member's KEY presentation, where the first member
        /// stored under a key wins; it has no count, unlike the external key cache.
        /// </summary>
        public IQvCharacteristicMember GetDimensionMemberByInternalKey(ICharacteristic dimension, string memberKey)
        {
            EnsureCache();

            IQvCharacteristicMember memberCacheValue = null;
            Dictionary<string, IQvCharacteristicMember> memberCache = null;

            string dimensionName = dimension.getName().ToLower();
            if (_membersCacheByInternalKey.TryGetValue(dimensionName, out memberCache))
            {
                if (String.Compare(memberKey, TOTAL_MEMBER_KEY_DE, true /* ignore case */) == 0)
                {
                    memberKey = TOTAL_MEMBER_KEY;
                }
                memberCache.TryGetValue(_dimensionsSupportingLowercaseLetters.Contains(dimensionName) ? memberKey : memberKey.ToLower(), out memberCacheValue);
            }

            return memberCacheValue;
        }

        /// <summary>
        /// Text keys are always lowercased, whatever the dimension's value type. When the text
        /// contains "\n" and no match is found, a second try uses "\r\n" line breaks; for example
        /// "a\nb" is retried as "a\r\nb".
        /// </summary>
        public MemberCacheValue GetDimensionMemberCacheValueByText(ICharacteristic dimension, string memberText)
        {
            EnsureCache();

            MemberCacheValue memberCacheValue = null;
            Dictionary<string, MemberCacheValue> memberCache = null;

            string dimensionName = dimension.getName().ToLower();
            if (_membersCacheByText.TryGetValue(dimensionName, out memberCache))
            {
                string memberTextLowerCase = memberText.ToLower();
                memberCache.TryGetValue(memberTextLowerCase, out memberCacheValue);
                if (memberCacheValue == null && memberTextLowerCase.Contains("\n"))
                {
                    memberCache.TryGetValue(memberTextLowerCase.Replace("\n", "\r\n"), out memberCacheValue);
                }
            }

            return memberCacheValue;
        }

        /// <summary>
        /// Returns the first member stored under the text and ignores how many members share it.
        /// </summary>
        public IQvCharacteristicMember GetDimensionMemberByText(ICharacteristic dimension, string memberText)
        {
            EnsureCache();

            MemberCacheValue memberCacheValue = GetDimensionMemberCacheValueByText(dimension, memberText);

            if (memberCacheValue != null)
            {
                return memberCacheValue.FirstMember;
            }
            return null;
        }

        /// <summary>
        /// Records a member resolved outside the cache so later GetManualLookupDimensionMember
        /// calls find it; the first member added under a key is kept. It reads
        /// _manualLookupMembersCache and _dimensionsSupportingLowercaseLetters without calling
        /// EnsureCache, so a cache build must already have run.
        /// </summary>
        public void AddManualLookupDimensionMember(IInfoObject infoObject, string dimensionMemberValue, ICharacteristicMember member)
        {
            Dictionary<string, ICharacteristicMember> membersCache = null;
            string infoObjectKey = infoObject.getName().ToLower();
            if (!_manualLookupMembersCache.TryGetValue(infoObjectKey, out membersCache))
            {
                membersCache = new Dictionary<string, ICharacteristicMember>();
                _manualLookupMembersCache.Add(infoObject.getName().ToLower(), membersCache);
            }
            // Same case rule as the member caches: STRING-typed dimensions keep the value as
            // given, all others are lowercased.
            string key = _dimensionsSupportingLowercaseLetters.Contains(infoObjectKey)
                ? dimensionMemberValue
                : dimensionMemberValue.ToLower();
            if (membersCache != null && !membersCache.ContainsKey(key))
            {
                membersCache.Add(key, member);
            }
        }

        /// <summary>
        /// Returns true and the member only when an entry was added for this info object and value
        /// since the last result cache rebuild.
        /// </summary>
        public bool GetManualLookupDimensionMember(IInfoObject infoObject, string dimensionMemberValue, out ICharacteristicMember member)
        {
            EnsureCache();

            member = null;
            Dictionary<string, ICharacteristicMember> membersCache = null;
            string infoObjectKey = infoObject.getName().ToLower();
            if (_manualLookupMembersCache.TryGetValue(infoObjectKey, out membersCache))
            {
                return membersCache.TryGetValue(_dimensionsSupportingLowercaseLetters.Contains(infoObjectKey)
                    ? dimensionMemberValue
                    : dimensionMemberValue.ToLower(), out member);
            }

            return false;
        }

        /// <summary>
        /// Builds a column key and a row key from the selections and returns the data cell at the
        /// first index of each tuple; returns null when either tuple does not occur in the current
        /// result set. Axis dimensions missing from the selections are treated as totals.
        /// </summary>
        public virtual IRsDataCell GetDataCell(Dictionary<string, ICharacteristicMember> selections)
        {
            EnsureCache();

            IRsDataCell dataCell = null;
            if (selections == null)
            {
                throw new NullReferenceException("selections is null");
            }

            string colTupleKey = CreateTupleKey(selections, _queryView.getColumnsAxis());
            string rowTupleKey = CreateTupleKey(selections, _queryView.getRowsAxis());

            TupleCacheValue rowTupleCacheValue = null;
            TupleCacheValue columnTupleCacheValue = null;
            if (_columnTuplesCacheByKey.TryGetValue(colTupleKey, out columnTupleCacheValue)
                && _rowTuplesCacheByKey.TryGetValue(rowTupleKey, out rowTupleCacheValue))
            {
                // Only FirstIndex is used; repeated occurrences of the same tuple are reported by
                // GetOccurencesOfDataCell.
                dataCell = _queryView.getResultSet().getDataCell(
                    columnTupleCacheValue.FirstIndex,
                    rowTupleCacheValue.FirstIndex);
            }

            return dataCell;
        }

        /// <summary>
        /// Resolves the selections into a tuple of the given axis. With isExactMatchRequested, the
        /// tuple is returned only when its element count equals the number of selections: a
        /// 2-element tuple is rejected for 3 selections.
        /// </summary>
        public IRsAxisTuple GetAxisTuple(IQvAxis axis, Dictionary<string, ICharacteristicMember> selections, bool isExactMatchRequested)
        {
            EnsureCache();

            IRsAxisTuple axisTuple = null;
            if (selections == null)
            {
                throw new NullReferenceException("selections is null");
            }
            if (axis == null)
            {
                throw new NullReferenceException("axis is null");
            }

            string tupleKey = CreateTupleKey(selections, axis);

            Dictionary<string, TupleCacheValue> tuplesCache = null;
            // The cast makes this a reference comparison, so the axis name must be the same
            // constant instance as Axis.COLUMNS or Axis.ROWS; for any other axis no cache is
            // chosen and the result is null.
            if ((object)axis.getAxisName() == Axis.COLUMNS)
            {
                tuplesCache = _columnTuplesCacheByKey;
            }
            else if ((object)axis.getAxisName() == Axis.ROWS)
            {
                tuplesCache = _rowTuplesCacheByKey;
            }

            TupleCacheValue tupleCacheValue = null;
            if (tuplesCache != null && tuplesCache.TryGetValue(tupleKey, out tupleCacheValue))
            {
                axisTuple = _queryView.getResultSet().getAxis(axis.getAxisName()).getTuple(tupleCacheValue.FirstIndex);
                if (isExactMatchRequested && (axisTuple != null) && (axisTuple.size() != selections.Count))
                {
                    axisTuple = null;
                }
            }

            return axisTuple;
        }

        /// <summary>
        /// Rebuilds the key of an existing result-set tuple the same way UpdateResultCache does,
        /// without caching members, so it matches the keys stored there.
        /// </summary>
        private string GetTupleKey(IRsAxis axis, int index)
        {
            var tupleKey = new StringBuilder();
            IRsAxisTuple tuple = null;

            tuple = axis.getTuple(index);
            tupleKey.Length = 0;
            int tupleSize = tuple.size();
            for (int i = 0; i < tupleSize; i++)
            {
                IQvCharacteristicMember member = tuple.getElement(i).getCharacteristicMember();
                tupleKey.Append(GetMemberKey(member, Presentation.KEY, IgnoreEscapingForSlashHashAndSlashDoubleHash));
                tupleKey.Append("|");
            }

            return tupleKey.ToString();
        }

        /// <summary>
        /// Counts how often the cell's column and row tuples occur in the result set; example: a
        /// column tuple at 2 indexes and a row tuple at 3 give 6. A missing axis tuple leaves its
        /// key empty, which matches only a cached tuple with no elements.
        /// </summary>
        public int GetOccurencesOfDataCell(IRsDataCell dataCell, out TupleCacheValue rowTupleCacheValue, out TupleCacheValue columnTupleCacheValue)
        {
            EnsureCache();

            int result = 0;
            string rowTupleKey = "";
            string columnTupleKey = "";

            IRsAxisTuple rowTuple = dataCell.getAxisTuple(Axis.ROWS);
            if (rowTuple != null)
            {
                rowTupleKey = GetTupleKey(dataCell.getResultSet().getRowsAxis(), rowTuple.getAxisIndex());
            }
            IRsAxisTuple columnTuple = dataCell.getAxisTuple(Axis.COLUMNS);
            if (columnTuple != null)
            {
                columnTupleKey = GetTupleKey(dataCell.getResultSet().getColumnsAxis(), columnTuple.getAxisIndex());
            }

            // The non-short-circuit & runs both lookups, so both out parameters are assigned; when
            // one key is missing the result stays 0 and that out value is null.
            if (_columnTuplesCacheByKey.TryGetValue(columnTupleKey, out columnTupleCacheValue) &
                _rowTuplesCacheByKey.TryGetValue(rowTupleKey, out rowTupleCacheValue))
            {
                result = columnTupleCacheValue.AllIndexes.Count * rowTupleCacheValue.AllIndexes.Count;
            }
            return result;
        }

        /// <summary>
        /// Same count as the data cell overload, with keys built from selections the way
        /// GetDataCell builds them.
        /// </summary>
        public int GetOccurencesOfDataCell(Dictionary<string, ICharacteristicMember> selections, out TupleCacheValue rowTupleCacheValue, out TupleCacheValue columnTupleCacheValue)
        {
            EnsureCache();

            int result = 0;
            if (selections == null)
            {
                throw new NullReferenceException("selections is null");
            }
            string colTupleKey = CreateTupleKey(selections, _queryView.getColumnsAxis());
            string rowTupleKey = CreateTupleKey(selections, _queryView.getRowsAxis());

            if (_columnTuplesCacheByKey.TryGetValue(colTupleKey, out columnTupleCacheValue) &
                _rowTuplesCacheByKey.TryGetValue(rowTupleKey, out rowTupleCacheValue))
            {
                result = columnTupleCacheValue.AllIndexes.Count * rowTupleCacheValue.AllIndexes.Count;
            }
            return result;
        }

        /// <summary>
        /// Reads a cell from a flat list of values: the first entries belong to the column axis
        /// dimensions in order, the rest to the row axis. Each value is resolved to a member by key
        /// or text, so the caller does not need internal keys. A null array returns null.
        /// </summary>
        public IRsDataCell GetBExValue(string[] dimensionValues)
        {
            EnsureCache();

            IRsDataCell dataCell = null;

            if (dimensionValues == null)
            {
                return dataCell;
            }

            IResultSet resultSet = _queryView.getResultSet();

            string colTupleKey = CreateColumnTupleKey(dimensionValues);
            // The row key starts after the column dimensions; see CreateRowTupleKey.
            string rowTupleKey = CreateRowTupleKey(dimensionValues);

            TupleCacheValue rowTupleCacheValue = null;
            TupleCacheValue colTupleCacheValue = null;
            if (_columnTuplesCacheByKey.TryGetValue(colTupleKey, out colTupleCacheValue)
                && _rowTuplesCacheByKey.TryGetValue(rowTupleKey, out rowTupleCacheValue))
            {
                dataCell = _queryView.getResultSet().getDataCell(
                    colTupleCacheValue.FirstIndex,
                    rowTupleCacheValue.FirstIndex);
            }

            return dataCell;
        }

        public CrQueryView GetQuery()
        {
            return _crQueryView;
        }

        /// <summary>
        /// Keyed by the original-case dimension name. The result cache is ensured first, so reading
        /// this property also refreshes the member and tuple caches.
        /// </summary>
        public Dictionary<string, string> SingleSelectionDictionary
        {
            get
            {
                EnsureCache();
                EnsureSingleSelectionCache();
                return _singleSelectionDictionary;
            }
        }

        // Helper-Methods
        public static string GetMemberKey(IInfoObjectMember member, Presentation presentation, bool escapeNonSpecialMembersEndingWithHash)
        {
            string memberKey = null;
            if (member.getType().isResult())
            {
                memberKey = TOTAL_MEMBER_KEY;
            }
            else
            {
                memberKey = member.getValue(presentation, PresentationType.RESULT_SET);

                // Applies only to key presentations, so text lookups for literal members can still
                // return an empty value.
                if (string.IsNullOrEmpty(memberKey) && MemberType.LITERAL_MEMBER.Equals(member.getType())
                    && presentation.isKeyPresentation())
                {
                    memberKey = member.getName();
                }

                if (escapeNonSpecialMembersEndingWithHash && !string.IsNullOrEmpty(memberKey))
                {
                    if (memberKey.Equals("#") || memberKey.Equals("##"))
                    {
                        MemberKeyType keyType = member.getKeyType();
                        // Members whose key type is EMPTY_KEY or NULL_KEY keep the bare "#" or
                        // "##".
                        if (!MemberKeyType.EMPTY_KEY.Equals(keyType) && !MemberKeyType.NULL_KEY.Equals(keyType))
                        {
                            memberKey = "\\" + memberKey;
                        }
                    }
                }

                // Support distinguishind leaf and node members with same key in member lookup
                if (member.getType() == MemberType.HIERARCHY_NODE)
                {
                    ICharacteristicMember node = (ICharacteristicMember)member;
                    memberKey = "+" + memberKey + "(" + node.getNode().getNodeType().getName() + ")";
                }
            }
            return memberKey;
        }

        /// <summary>
        /// Uses the first text presentation the info object offers for result sets, or
        /// Presentation.TEXT if it has none.
        /// </summary>
        private static string GetMemberText(IInfoObjectMember member)
        {
            Presentation presentation = GetFirstTextPresentation(member.getInfoObject().getPresentationsForType(PresentationType.RESULT_SET));
            string memberKey = member.getValue(presentation, PresentationType.RESULT_SET);
            return memberKey;
        }

        /// <summary>
        /// Nodes give "+text(nodeTypeText)", built like GetMemberKey but with the node type's text
        /// instead of its name; other members give their plain text.
        /// </summary>
        private static string GetNodeText(IInfoObjectMember member)
        {
            if (member.getType() == MemberType.HIERARCHY_NODE)
            {
                ICharacteristicMember node = (ICharacteristicMember)member;
                Presentation presentation = GetFirstTextPresentation(node.getCharacteristic().getPresentationsForType(PresentationType.RESULT_SET));
                return "+" + member.getValue(presentation, PresentationType.RESULT_SET) + "(" + node.getNode().getNodeType().getText() + ")";
            }
            else
            {
                return GetMemberText(member);
            }
        }

        /// <summary>
        /// True only when the data source's system info is an IHttpSystemInfo and the session
        /// connection registered under its alias is a HanaInaConnection; any null along the chain
        /// gives false.
        /// </summary>
        public static bool IsHanaDataSource(CrQueryView crQueryView)
        {
            var systemInfo = crQueryView?.DataProvider?.DataSourceInfo?.SystemInfo;
            if (systemInfo == null)
                return false;

            if (!(systemInfo is IHttpSystemInfo))
                return false;

            var dataSourceAlias = systemInfo.Alias;
            CrConnection crConnection = CrSession.Instance.ConnectionManager?.GetConnection(dataSourceAlias);
            return crConnection is HanaInaConnection;
        }

        // Helper-Methods
        private void CacheDimension(IQvCharacteristic dimension)
        {
            string dimensionKey = dimension.getName().ToLower();
            string dimensionText = dimension.getText().ToLower();

            if (!_dimensionsByKey.ContainsKey(dimensionKey.ToLower()))
            {
                _dimensionsByKey.Add(dimensionKey, dimension);

                java.util.List presentations = ((IQvInfoObject)dimension).getResultSetPresentations();
                int availablePresentation = GetAvailablePresentation(dimension, presentations);
                _presentationAvailabilityInGrid.Add(dimensionKey, availablePresentation);

                // Cache available presentations of hierarchy nodes
                if (dimension.isHierarchyAssigned())
                {
                    java.util.List nodeTypes = (java.util.List)dimension.getHierarchy().getNodeTypesExt();
                    // Node presentations are looked up by CacheMember with the same key format:
                    // dimension, hierarchy and node type names, lowercased and joined with "_".
                    for (int i = 0, size = nodeTypes.size(); i < size; ++i)
                    {
                        INodeType nodeType = (INodeType)nodeTypes.get(i);
                        presentations = nodeType.getPresentationsForType(PresentationType.RESULT_SET);
                        availablePresentation = GetAvailablePresentation(nodeType, presentations);

                        // Build key from dimension and node type names. Two node types can have the same name,
                        // but the combination of dimension and node type name is unique.
                        string key = dimensionKey + "_" + dimension.getHierarchy().getName().ToLower() + "_" + nodeType.getName().ToLower();
                        _presentationAvailabilityInGrid.Add(key, availablePresentation);
                    }
                }
            }

            if (!_dimensionsByText.ContainsKey(dimensionText))
            {
                _dimensionsByText.Add(dimensionText, dimension);
            }
            // Dimensions with STRING member names keep the case of member keys in every key
            // lookup; all other dimensions are matched lowercased.
            if (dimension.getMemberNameValueType() == dramevel.ip.bi.@base.application.@base.ValueType.STRING && !_dimensionsSupportingLowercaseLetters.Contains(dimensionKey))
            {
                _dimensionsSupportingLowercaseLetters.Add(dimensionKey);
            }
        }

        /// <summary>
        /// Returns a bit mask: 1 for DISPLAY_KEY (non-compound only), 2 for any text presentation,
        /// 4 for DISPLAY_KEY_MIXED_COMPOUNDMENT (compound only). Example: a non-compound dimension
        /// with DISPLAY_KEY and TEXT gives 3; a compound one with TEXT and mixed compoundment gives
        /// 6, since DISPLAY_KEY is not counted for it.
        /// </summary>
        private int GetAvailablePresentation(IInfoObject dimension, java.util.List presentations)
        {
            bool textPresentationFound = false;
            bool keyPresentationFound = false;
            bool mixedCompoundmentKeyPresentationFound = false;

            for (int i = 0, count = presentations.size(); i < count; ++i)
            {
                var presentation = (Presentation)presentations.get(i);

                if (presentation.isTextPresentation())
                {
                    textPresentationFound = true;
                }

                if (dimension.isCompound())
                {
                    if (presentation.Equals(Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT))
                    {
                        mixedCompoundmentKeyPresentationFound = true;
                    }
                }
                else if (presentation.Equals(Presentation.DISPLAY_KEY))
                {
                    keyPresentationFound = true;
                }
            }

            int result = 0;
            if (keyPresentationFound)
            {
                result += 1;
            }
            if (textPresentationFound)
            {
                result += 2;
            }
            if (mixedCompoundmentKeyPresentationFound)
            {
                result += 4;
            }

            return result;
        }

        /// <summary>
        /// Returns the first text presentation in list order, defaulting to Presentation.TEXT when
        /// none is listed, so callers always get a presentation.
        /// </summary>
        private static Presentation GetFirstTextPresentation(java.util.List presentations)
        {
            Presentation result = Presentation.TEXT;
            for (int i = 0, count = presentations.size(); i < count; ++i)
            {
                var presentation = (Presentation)presentations.get(i);
                if (presentation.isTextPresentation())
                {
                    result = presentation;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Adds one member to the internal key cache and, depending on the presentation flags of
        /// its dimension (or of its dimension, hierarchy and node type for nodes), to the external
        /// key and text caches. Repeated calls with the same member instance do not change counts,
        /// but a different member under an existing key raises that entry's Count.
        /// </summary>
        private void CacheMember(IQvCharacteristicMember member)
        {
            // cache values by key
            Dictionary<string, IQvCharacteristicMember> membersCacheByInternalKey;
            Dictionary<string, CrResultSetCache.MemberCacheValue> membersCache;

            string dimensionName = member.getCharacteristic().getName().ToLower();
            if (!_membersCacheByInternalKey.TryGetValue(dimensionName, out membersCacheByInternalKey))
            {
                membersCacheByInternalKey = new Dictionary<string, IQvCharacteristicMember>();
                _membersCacheByInternalKey.Add(dimensionName, membersCacheByInternalKey);
            }

            // Keys keep their case only for STRING-typed dimensions; the first member stored under
            // a key is kept.
            string memberValue = GetMemberKey(member, Presentation.KEY, IgnoreEscapingForSlashHashAndSlashDoubleHash);

            if (memberValue != null)
            {
                if (!_dimensionsSupportingLowercaseLetters.Contains(dimensionName))
                {
                    memberValue = memberValue.ToLower();
                }
                if (!membersCacheByInternalKey.ContainsKey(memberValue))
                {
                    membersCacheByInternalKey.Add(memberValue, member);
                }
            }

            int presentationAvailabilityInGrid = 0;

            if (!(member.getType() == MemberType.HIERARCHY_NODE))
            {
                // Totals are stored under their display key and text even when the grid has no
                // such presentation, so lookups by "TOTAL" or by the total's text still succeed.
                if (member.getType().isResult())
                {
                    EnsureMemberInCache(member, dimensionName, Presentation.DISPLAY_KEY);
                    EnsureMemberInCache(member, dimensionName, Presentation.TEXT);
                }

                // A dimension with no flag entry reads as 0, so it gets only the internal key
                // entry.
                _presentationAvailabilityInGrid.TryGetValue(dimensionName, out presentationAvailabilityInGrid);
                string externalKey = null;
                if ((presentationAvailabilityInGrid & 1) == 1)
                {
                    if (!_membersCacheByExternalKey.TryGetValue(dimensionName, out membersCache))
                    {
                        membersCache = new Dictionary<string, MemberCacheValue>();
                        _membersCacheByExternalKey.Add(dimensionName, membersCache);
                    }

                    externalKey = GetMemberKey(member, Presentation.DISPLAY_KEY, IgnoreEscapingForSlashHashAndSlashDoubleHash);
                    if (externalKey == null)
                    {
                        // Falls back to the internal key when the member has no DISPLAY_KEY value.
                        externalKey = GetMemberKey(member, Presentation.KEY, IgnoreEscapingForSlashHashAndSlashDoubleHash);
                    }
                    if (!_dimensionsSupportingLowercaseLetters.Contains(dimensionName))
                    {
                        externalKey = externalKey.ToLower();
                    }
                    // If first item gets cached, duplicate and empty keys are allowed => if the external key is just '#'
                    // all members with this external key get this member
                    MemberCacheValue memberCacheValue = null;
                    // Example: two distinct members whose display key is "#" share one entry; the
                    // first stays FirstMember and Count becomes 2. The same member arriving again
                    // from another tuple leaves Count at 1.
                    if (!membersCache.TryGetValue(externalKey, out memberCacheValue))
                    {
                        MemberCacheValue m = new MemberCacheValue();
                        m.FirstMember = member;
                        m.Count = 1;
                        membersCache.Add(externalKey, m);
                    }
                    else if ((memberCacheValue.FirstMember != null) && (memberCacheValue.FirstMember != member))
                    {
                        memberCacheValue.Count++;
                    }
                }

                // add member to the KEY_AND_TEXT external key cache
                if ((presentationAvailabilityInGrid & 4) == 4)
                {
                    if (!_membersCacheByExternalKey.TryGetValue(dimensionName, out membersCache))
                    {
                        membersCache = new Dictionary<string, MemberCacheValue>();
                        _membersCacheByExternalKey.Add(dimensionName, membersCache);
                    }

                    // Empty mixed compoundment keys are skipped, unlike the DISPLAY_KEY branch
                    // above, which stores them.
                    externalKey = GetMemberKey(member, Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT, IgnoreEscapingForSlashHashAndSlashDoubleHash);
                    if (!string.IsNullOrEmpty(externalKey))
                    {
                        if (!_dimensionsSupportingLowercaseLetters.Contains(dimensionName))
                        {
                            externalKey = externalKey.ToLower();
                        }
                        // If first item gets cached, duplicate and empty keys are allowed => if the external key is just '#'
                        // all members with this external key get this member
                        MemberCacheValue memberCacheValue = null;
                        if (!membersCache.TryGetValue(externalKey, out memberCacheValue))
                        {
                            MemberCacheValue m = new MemberCacheValue();
                            m.FirstMember = member;
                            m.Count = 1;
                            membersCache.Add(externalKey, m);
                        }
                        else if ((memberCacheValue.FirstMember != null) && (memberCacheValue.FirstMember != member))
                        {
                            memberCacheValue.Count++;
                        }
                    }
                }

                if ((presentationAvailabilityInGrid & 2) == 2)
                {
                    // cache values by text
                    if (!_membersCacheByText.TryGetValue(dimensionName, out membersCache))
                    {
                        membersCache = new Dictionary<string, MemberCacheValue>();
                        _membersCacheByText.Add(dimensionName, membersCache);
                    }

                    // Text keys are lowercased for every dimension, whatever its value type.
                    string cacheKey = GetMemberText(member);
                    if (cacheKey != null)
                    {
                        cacheKey = cacheKey.ToLower();
                        // If first item gets cached, duplicate and empty keys are allowed => if the external key is just '#'
                        // all members with this external key get this member
                        MemberCacheValue memberCacheValue = null;
                        if (!membersCache.TryGetValue(cacheKey, out memberCacheValue))
                        {
                            MemberCacheValue m = new MemberCacheValue();
                            m.FirstMember = member;
                            m.Count = 1;
                            membersCache.Add(cacheKey, m);
                            // Returning here ends the method the same way falling through would,
                            // since the text branch is the last step for non-node members.
                            return;
                        }
                        else if ((memberCacheValue.FirstMember != null) && (memberCacheValue.FirstMember != member))
                        {
                            memberCacheValue.Count++;
                            return;
                        }
                    }
                }
            }
            else
            {
                // Node flags come from the dimension/hierarchy/node type entry written by
                // CacheDimension, so each node type can show different presentations.
                string nodeType = (member.getNode().getNodeType().getName()).ToLower();
                string hierarchyNodeKey = dimensionName + "_" + member.getNode().getHierarchy().getName().ToLower() + "_" + nodeType;

                _presentationAvailabilityInGrid.TryGetValue(hierarchyNodeKey, out presentationAvailabilityInGrid);
                string externalKey = null;
                if ((presentationAvailabilityInGrid & 1) == 1)
                {
                    if (!_membersCacheByExternalKey.TryGetValue(dimensionName, out membersCache))
                    {
                        membersCache = new Dictionary<string, MemberCacheValue>();
                        _membersCacheByExternalKey.Add(dimensionName, membersCache);
                    }

                    // For nodes this key has the "+key(nodeTypeName)" form, which TryToGetAsNode
                    // rebuilds when searching by key.
                    externalKey = GetMemberKey(member, Presentation.DISPLAY_KEY, IgnoreEscapingForSlashHashAndSlashDoubleHash);
                    // If first item gets cached, duplicate and empty keys are allowed => if the external key is just '#'
                    // all members with this external key get this member
                    MemberCacheValue memberCacheValue = null;
                    if (!string.IsNullOrEmpty(externalKey))
                    {
                        if (!_dimensionsSupportingLowercaseLetters.Contains(dimensionName))
                        {
                            externalKey = externalKey.ToLower();
                        }
                        if (!membersCache.TryGetValue(externalKey, out memberCacheValue))
                        {
                            var memberCacheValue1 = new MemberCacheValue();
                            memberCacheValue1.FirstMember = member;
                            memberCacheValue1.Count = 1;
                            membersCache.Add(externalKey, memberCacheValue1);
                        }
                        else if ((memberCacheValue.FirstMember != null) && (memberCacheValue.FirstMember != member))
                        {
                            memberCacheValue.Count++;
                        }
                    }
                }

                // add member to the KEY_AND_TEXT external key cache
                if ((presentationAvailabilityInGrid & 4) == 4)
                {
                    if (!_membersCacheByExternalKey.TryGetValue(dimensionName, out membersCache))
                    {
                        membersCache = new Dictionary<string, MemberCacheValue>();
                        _membersCacheByExternalKey.Add(dimensionName, membersCache);
                    }

                    externalKey = GetMemberKey(member, Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT, IgnoreEscapingForSlashHashAndSlashDoubleHash);
                    // If first item gets cached, duplicate and empty keys are allowed => if the external key is just '#'
                    // all members with this external key get this member
                    if (!string.IsNullOrEmpty(externalKey))
                    {
                        if (!_dimensionsSupportingLowercaseLetters.Contains(dimensionName))
                        {
                            externalKey = externalKey.ToLower();
                        }
                        MemberCacheValue memberCacheValue = null;
                        if (!membersCache.TryGetValue(externalKey, out memberCacheValue))
                        {
                            var memberCacheValue1 = new MemberCacheValue();
                            memberCacheValue1.FirstMember = member;
                            memberCacheValue1.Count = 1;
                            membersCache.Add(externalKey, memberCacheValue1);
                        }
                        else if ((memberCacheValue.FirstMember != null) && (memberCacheValue.FirstMember != member))
                        {
                            memberCacheValue.Count++;
                        }
                    }
                }

                if ((presentationAvailabilityInGrid & 2) == 2)
                {
                    // cache values by text
                    if (!_membersCacheByText.TryGetValue(dimensionName, out membersCache))
                    {
                        membersCache = new Dictionary<string, MemberCacheValue>();
                        _membersCacheByText.Add(dimensionName, membersCache);
                    }

                    // A null text is skipped by the null check below.
                    string cacheKey = GetMemberText(member)?.ToLower();
                    if (cacheKey != null)
                    {
                        MemberCacheValue memberCacheValue = null;
                        if (!membersCache.TryGetValue(cacheKey, out memberCacheValue))
                        {
                            MemberCacheValue m = new MemberCacheValue();
                            m.FirstMember = member;
                            m.Count = 1;
                            membersCache.Add(cacheKey, m);
                        }
                        else if ((memberCacheValue.FirstMember != null) && (memberCacheValue.FirstMember != member))
                        {
                            memberCacheValue.Count++;
                        }
                    }

                    // add node (e.g. +Total(Customer))
                    cacheKey = GetNodeText(member).ToLower();
                    if (cacheKey != null)
                    {
                        AddMemberToCache(cacheKey, member, membersCache);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the member as the first entry under the value, or raises Count when a different
        /// member already holds it.
        /// </summary>
        private static void AddMemberToCache(string memberValue, IQvCharacteristicMember member, Dictionary<string, MemberCacheValue> memberCache)
        {
            MemberCacheValue memberCacheValue = null;
            if (!memberCache.TryGetValue(memberValue, out memberCacheValue))
            {
                MemberCacheValue m = new MemberCacheValue();
                m.FirstMember = member;
                m.Count = 1;
                memberCache.Add(memberValue, m);
            }
            else if ((memberCacheValue.FirstMember != null) && (memberCacheValue.FirstMember != member))
            {
                memberCacheValue.Count++;
            }
        }

        // make sure that member value is cached even if no presentation is available in the grid
        private void EnsureMemberInCache(IQvCharacteristicMember member, string dimensionName, Presentation presentation)
        {
            // Only DISPLAY_KEY and TEXT have a cache; any other presentation returns null and
            // nothing is stored.
            Dictionary<string, Dictionary<string, MemberCacheValue>> memberCache = GetCacheForPresentation(presentation);
            if (memberCache == null)
            {
                return;
            }

            Dictionary<string, MemberCacheValue> cache;
            if (!memberCache.TryGetValue(dimensionName, out cache))
            {
                cache = new Dictionary<string, MemberCacheValue>();
                memberCache.Add(dimensionName, cache);
            }
            string value = member.getValue(presentation);
            if (!string.IsNullOrEmpty(value))
            {
                MemberCacheValue m = new MemberCacheValue();
                m.FirstMember = member;
                m.Count = 1;
                cache[value.ToLower()] = m;
            }
        }

        private Dictionary<string, Dictionary<string, MemberCacheValue>> GetCacheForPresentation(Presentation presentation)
        {

            if (Presentation.DISPLAY_KEY == presentation)
            {
                return _membersCacheByExternalKey;
            }
            else if (Presentation.TEXT == presentation)
            {
                return _membersCacheByText;
            }
            return null;
        }

        /// <summary>
        /// Stops this instance from receiving RESULT_SET_CHANGED notifications, so result set
        /// changes will no longer mark the caches stale.
        /// </summary>
        internal void UnRegisterEvents()
        {
            _queryView.unregisterEventListener(IResultSet.__Fields.RESULT_SET_CHANGED, this);
        }

        /// <summary>
        /// Column values start at index 0 of the value list.
        /// </summary>
        private string CreateColumnTupleKey(string[] dimensionValueList)
        {
            var queryView = _queryView;
            var axis = queryView.getColumnsAxis();
            int offset = 0;
            return CreateTupleKey(dimensionValueList, axis, offset);
        }

        /// <summary>
        /// Row values start right after the column values. Example: with 2 column dimensions,
        /// values[2] goes to the first row dimension.
        /// </summary>
        private string CreateRowTupleKey(string[] dimensionValueList)
        {
            var queryView = _queryView;
            var axis = queryView.getRowsAxis();
            int offset = queryView.getColumnsAxis().countCharacteristics();
            return CreateTupleKey(dimensionValueList, axis, offset);
        }

        /// <summary>
        /// Builds a tuple key from raw values for the axis dimensions, starting at offset. If the
        /// list is shorter than offset plus the axis size, only the remaining values are used.
        /// Example: 2 column and 3 row dimensions with 4 values give a row key from values[2] and
        /// values[3], with 2 segments instead of 3.
        /// </summary>
        private string CreateTupleKey(string[] dimensionValueList, IQvAxis axis, int offset)
        {
            int dimensionCountInTuple = axis.countCharacteristics();
            int dimensionCount = dimensionValueList.Length;
            if (offset + dimensionCountInTuple > dimensionCount)
            {
                dimensionCountInTuple = dimensionCount - offset;
            }
            StringBuilder currentTupleKey = new StringBuilder();
            for (int j = 0; j < dimensionCountInTuple; j++)
            {
                IQvCharacteristic dimension = axis.getQvCharacteristic(j);
                string dimensionMemberId = dimensionValueList[offset + j];
                // Prefers hierarchy nodes over leaves when a key matches both, since a tuple can
                // hold a node where a leaf shares its key.
                IQvCharacteristicMember dimensionMember = GetMember(dimension, dimensionMemberId, true);

                if (dimensionMember != null)
                {
                    // Re-encodes the member with its internal KEY so the segment matches the keys
                    // written by UpdateResultCache.
                    currentTupleKey.Append(GetMemberKey(dimensionMember, Presentation.KEY, IgnoreEscapingForSlashHashAndSlashDoubleHash));
                }
                else if (IsTotalMember(dimension, dimensionMemberId))
                {
                    currentTupleKey.Append(TOTAL_MEMBER_KEY);
                }
                // Workaround for not found members like N/A, Not Assigned etc
                else
                {
                    currentTupleKey.Append(MemberNotFoundIndicator);
                }

                currentTupleKey.Append("|");
            }

            return currentTupleKey.ToString();
        }

        /// <summary>
        /// An empty value counts as a total, since the dimension is then not restricted. Otherwise
        /// the value is looked up by text and counts as a total only if the cached member is a
        /// result member.
        /// </summary>
        bool IsTotalMember(IQvCharacteristic dimension, string memberIdentifier)
        {
            if (string.IsNullOrEmpty(memberIdentifier))
            {
                return true; // dimension was not yet selected
            }

            // Older OLAP ABAP servers (BiConsumerServices 7500.3.*) hand over "In total" as text in case of totals members
            MemberCacheValue memberCacheValue = GetDimensionMemberCacheValueByText(dimension, memberIdentifier);
            var dimensionSelection = memberCacheValue?.FirstMember?.getType();

            return dimensionSelection?.isResult() ?? false;
        }

        // produces characteristic members key
        private string CreateTupleKey(System.Collections.Generic.Dictionary<string, ICharacteristicMember> selections, IQvAxis axis)
        {
            var sb = new StringBuilder();

            IQvCharacteristic member = null;
            ICharacteristicMember selection = null;
            int size = axis.countCharacteristics();
            for (int i = 0; i < size; i++)
            {
                selection = null;
                member = axis.getQvCharacteristic(i);
                string memberNme = member.getName();
                if (selections.TryGetValue(memberNme, out selection))
                {
                    if (selection != null)
                    {
                        string memberValue = GetMemberKey(selection, Presentation.KEY, IgnoreEscapingForSlashHashAndSlashDoubleHash);
                        sb.Append(memberValue);
                    }
                }
                else
                {
                    sb.Append(TOTAL_MEMBER_KEY);
                }
                sb.Append("|");
            }

            return sb.ToString();
        }

        // get a member by key suppot lookup by text if lowercase values are available
        private IQvCharacteristicMember GetMember(IQvCharacteristic dimension, string lookupValue, bool preferNodesOverLeaves = false)
        {
            IQvCharacteristicMember dimensionMember = null;

            // Try all available presentations of dimension.
            var presentationList = new List<Presentation>();
            java.util.List availablePresentations = ((IQvInfoObject)dimension).getResultSetPresentations();
            if (availablePresentations.size() > 0)
            {
                var presentation0 = (Presentation)availablePresentations.get(0);
                if (presentation0.isKeyPresentation() || presentation0.isTextPresentation())
                {
                    presentationList.Add(presentation0);
                }
            }
            else
            {
                presentationList.Add(Presentation.TEXT);
                presentationList.Add(Presentation.KEY);
            }

            IQvCharacteristicMember member = null;
            foreach (var presentation in presentationList)
            {
                if (presentation.isTextPresentation())
                {
                    member = GetDimensionMemberByText(dimension, lookupValue);
                }
                else if (presentation.isKeyPresentation())
                {
                    member = GetDimensionMemberByExternalKey(dimension, lookupValue);
                    // Workaround for hierarchy nodes: Cache contains two values - both for node and first leaf (with same 
                    // content and same key), cannot distinguish these two cases. Need to try to get node manually.
                    // preferNodesOverLeaves decides if nodes should be preferred over leaves in key against key match
                    if ((member == null || preferNodesOverLeaves) && dimension.isHierarchyAssigned())
                    {
                        IQvCharacteristicMember nodeMember = TryToGetAsNode(dimension, lookupValue);
                        if (nodeMember != null)
                        {
                            member = nodeMember;
                        }
                    }

                    // Workaround for 'Not Assigned' members of the hierarchy: They are cached by key of dimension member, not hierarchy node
                    // As we issue this code only in case of previous failure, there's no risk for issue 51TC2353
                    if (member == null)
                    {
                        // Tries the value as text only when every key lookup failed, and keeps the
                        // result only for the not-assigned member.
                        IQvCharacteristicMember maybeMember = GetDimensionMemberByText(dimension, lookupValue);
                        if (NotAssignedNodeKey == maybeMember?.getName())
                        {
                            member = maybeMember;
                        }
                    }
                }
                else
                {
                    member = dimension.getMember(lookupValue, presentation);
                }

                if (member != null)
                {
                    dimensionMember = member;
                    break;
                }
            }

            return dimensionMember;
        }

        /// <summary>
        /// Tries each node type of the dimension's hierarchy in order, searching the external key
        /// cache for "+value(nodeTypeName)", the format GetMemberKey gives nodes; the first match
        /// is returned, or null if none matches. Non-INodeType entries are skipped.
        /// </summary>
        private IQvCharacteristicMember TryToGetAsNode(IQvCharacteristic dimension, string lookupValue)
        {
            IQvHierarchy hierarchy = dimension.getHierarchy();
            IQvCharacteristicMember maybeMember = null;
            var nodeTypeIterator = (hierarchy.getNodeTypesExt() as java.util.List).iterator();
            while (maybeMember == null && nodeTypeIterator.hasNext())
            {
                INodeType nodeType = nodeTypeIterator.next() as INodeType;
                if (nodeType != null)
                {
                    string nodeKey = "+" + lookupValue + "(" + nodeType.getName() + ")";
                    maybeMember = GetDimensionMemberByExternalKey(dimension, nodeKey);
                }
            }

            return maybeMember;
        }

        /// <summary>
        /// Holds where one tuple key occurs on an axis; FirstIndex is -1 until the first index is
        /// set.
        /// </summary>
        public class TupleCacheValue
        {
            public int FirstIndex { get; set; } = -1;
            // When members become too large also store a separate list of indixes
            public List<int> AllIndexes { get; } = new List<int>();
        }

        /// <summary>
        /// Holds the first member cached under a key or text and the number of distinct members
        /// sharing it; a Count above 1 means the key is ambiguous.
        /// </summary>
        public class MemberCacheValue
        {
            public IQvCharacteristicMember FirstMember { get; set; }
            public int Count { get; set; }
        }
    }
}
