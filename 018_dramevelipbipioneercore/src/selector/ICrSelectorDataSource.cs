/*
 * Declares the contract a selector data source fulfils. It covers caching and filter-application
 * events, building, applying or discarding a filter result and a selection, and changing each
 * characteristic's selection, visibility, order and master node. Its event types are delegates
 * nested in CrSelectorDataSource, so the interface cannot be used without that class. Most
 * operations return a bool, and the interface extends IDisposable.
 */
namespace dramevel.ip.bi.pioneer.core.selector {
    using System;
    
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;

    public partial interface ICrSelectorDataSource : IDisposable {
        /// <summary>
        /// The cache events share one handler type with the two filter-application events below.
        /// Result and selection application use ApplyEventHandler instead.
        /// </summary>
        event CrSelectorDataSource.CacheEventHandler EventCacheBegin;
        event CrSelectorDataSource.CacheEventHandler EventCacheEnd;
        event CrSelectorDataSource.CacheEventHandler EventCacheCancel;
        event CrSelectorDataSource.ApplyEventHandler EventFilterResultApplied;
        event CrSelectorDataSource.ApplyEventHandler EventFilterSelectionApplied;
        event CrSelectorDataSource.DataChangedHandler DataResultsChanged;
        event CrSelectorDataSource.CacheEventHandler EventApplyingFiltersBegin;
        event CrSelectorDataSource.CacheEventHandler EventApplyingFiltersEnd;

        string Id { get; set; }
        bool ResultFilterAllowed();
        bool SelectionFilterAllowed();
        bool HasSupport_GetMultipleCharacteristicSelections();
        CrSelectorFilterResult FilterResult { get; }
        CrSelectorFilterSelection FilterSelection { get; }
        bool StartCache(int iNewCacheSize);
        bool IsCaching();
        bool IsDataAvailable();
        bool InitializeFilterResult();
        bool ApplyFilterResult(bool iAddNewData);
        bool ApplyFilterSelection();
        bool DiscardFilterSelection();
        bool UpdateCharacteristicData(CrSelectorCharacteristic iCharacteristic, bool iInitialFetch);
        /// <summary>
        /// The four UpdateSelection overloads differ by what they take besides the characteristic:
        /// a restriction state, nothing, an explicit node selection, or one selection for an array
        /// of nodes.
        /// </summary>
        bool UpdateSelection(ICrSelectorCharacteristic iCharacteristic, CrSelectorMemberNode iNode, RestrictionState restriction);
        bool UpdateSelection(ICrSelectorCharacteristic iCharacteristic, CrSelectorMemberNode iNode);
        bool UpdateSelection(ICrSelectorCharacteristic iCharacteristic, CrSelectorMemberNode iNode, CrSelectorNodeSelection iSelection);
        bool UpdateSelection(ICrSelectorCharacteristic iCharacteristic, CrSelectorNodeSelection iSelection, CrSelectorMemberNode[] iNodes);
        bool SetVisibilityForOtherCharacteristicOrAttribute(ICrSelectorCharacteristic iCharacteristic, bool iVisible);
        bool SetCharacteristicIndex(ICrSelectorCharacteristic iCharacteristic, int iNewIndex);
        bool SetAttribIgnoreInPrefilter(CrSelectorAttribute iAttrib, bool iIgnoreInPrefilter);
        void RefreshHierarchies(ICrSelectorCharacteristic[] iCharacteristics);
        bool UndoInitializationState();
        /// <summary>
        /// The master node is read and written for each characteristic through this getter and
        /// setter pair.
        /// </summary>
        CrSelectorMemberNode GetMasterCharacteristicNode(ICrSelectorCharacteristic iCharacteristic);
        void SetMasterCharacteristicNode(ICrSelectorCharacteristic iCharacteristic, CrSelectorMemberNode iNode);
        Apca_BICSSelectors_SelectorResult GetBICSResult();
    }
}
