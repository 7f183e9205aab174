/*
 * Resolves a UI-facing model object (ICoModel) into related Pioneer objects: model application,
 * data provider, query view, axis, characteristic, member, attribute, grid cell, selector context,
 * formula and structure. Each TryGet method pattern-matches the input against the types it knows
 * and returns null for anything else. Several lookups chain through one another: a characteristic
 * leads to its axis, and the axis leads to the query view. TryGetDataProvider and
 * TryGetCrQueryView call each other and stop that mutual recursion with flags stored on the
 * instance. Callers reach the methods through a lazily created singleton that SetInstance can
 * replace, and every method is virtual so a subclass can override single lookups.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionI;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.models.tabledesign.models;
using dramevel.ip.bi.pioneer.core.selector.context;
using bics = dramevel.ip.bi.bics;

namespace dramevel.ip.bi.pioneer.core.utils
{
    /// <summary>
    /// Common access methods to some Pioneer classes and some additional methods that return pieces of information
    /// contained in Pioneer classes.
    /// </summary>
    public class CrTypes
    {
        #region singleton
        /// <summary>
        /// Shared instance. It stays null until Instance is first read or SetInstance is called.
        /// </summary>
        protected static CrTypes _instance;
        public static CrTypes Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new CrTypes();

                return _instance;
            }
        }

        /// <summary>
        /// Replaces the shared instance, for example with a subclass that overrides lookups.
        /// Passing null makes the next read of Instance create a fresh CrTypes.
        /// </summary>
        public static void SetInstance(CrTypes instance)
        {
            _instance = instance;
        }
        #endregion

        /// <summary>
        /// Models report their application directly, while grid cells reach it through grid and
        /// model item. A null at any link of that chain yields null.
        /// </summary>
        public virtual CrModelApplication TryGetCrModelApplication(ICoModel displayable)
        {
            switch (displayable)
            {
                case ICrModel model:
                    return model.ModelApplication;

                case ICrGridCell crGridCell:
                    return crGridCell.Grid?.ModelItem?.ModelApplication;
            }

            return null;
        }

        #region data provider related access methods

        /// <summary>
        /// Recursion guard for <see cref="TryGetDataProvider"/> since
        /// circular references within the model exist.
        /// </summary>
        protected bool _dpInCallStack = false;
        public virtual ICrDataProvider TryGetDataProvider(ICoModel displayable)
        {
            // When this method is re-entered from TryGetCrQueryView during the same lookup, it
            // returns null so the caller's ?? moves on instead of recursing forever.
            if (_dpInCallStack)
                return null;

            // The flag is set before any lookup. The finally block clears it even on an early
            // return or an exception, so later calls are not blocked.
            _dpInCallStack = true;
            try
            {
                // ICrDataProvider is tested first, so a provider passed in is returned unchanged
                // before the wrapper types are tried.
                switch (displayable)
                {
                    case ICrDataProvider model:
                        return model;

                    case CrModelItemDataProvider crModelItemDataProvider:
                        return crModelItemDataProvider.DataProvider;

                    case CrAvailables crAvailables:
                        return crAvailables.DataProvider;

                    case CrFilter crFilter:
                        return crFilter.DataProvider;
                }

                // Fallback order is the grid's provider first, then the query view's provider.
                // Trace for a CrQvCharacteristic: TryGetModelItemGrid gives null, and
                // TryGetCrQueryView goes via the axis to the query view, whose provider is
                // returned. Inside that call, TryGetCrQueryView's own fallback into this method is
                // cut off by _dpInCallStack.
                return TryGetModelItemGrid(displayable)?.DataProvider
                    ?? TryGetCrQueryView(displayable)?.DataProvider;
            }
            finally
            {
                _dpInCallStack = false;
            }
        }

        #endregion

        #region query view related access methods

        /// <summary>
        /// Recursion guard for <see cref="TryGetCrQueryView"/> since
        /// circular references within the model exist.
        /// </summary>
        protected bool _qvInCallStack = false;
        public virtual CrQueryView TryGetCrQueryView(ICoModel displayable)
        {
            // Same guard as in TryGetDataProvider. It returns null when reached again through
            // TryGetDataProvider within one lookup.
            if (_qvInCallStack)
                return null;

            _qvInCallStack = true;
            try
            {
                switch (displayable)
                {
                    case CrQueryView model:
                        return model;

                    case CrTdOperation model:
                        return model.GetQueryView();

                    // Grid cells walk grid, model item, data provider and then query view. Any
                    // missing link gives null.
                    case ICrGridCell grid:
                        return grid.Grid?.ModelItem?.DataProvider?.CrQueryView;
                }

                // The axis path is tried first. The data-provider path may lead back here and is
                // stopped by _qvInCallStack.
                return TryGetCrQvAxis(displayable)?.CrQueryView
                        ?? TryGetDataProvider(displayable)?.CrQueryView;
            }
            finally
            {
                _qvInCallStack = false;
            }
        }

        #endregion

        #region CrQvAxis

        public virtual CrQvAxis TryGetCrQvAxis(ICoModel displayable)
        {
            if (displayable is CrQvAxis axis)
                return axis;

            // The axis is reached only through a characteristic, so inputs without a resolvable
            // characteristic yield null.
            return TryGetCrQvCharacteristic(displayable)?.CrQvAxis;
        }

        #endregion

        #region CrQvCharacteristic

        public virtual CrQvCharacteristic TryGetCrQvCharacteristic(ICoModel displayable)
        {
            switch (displayable)
            {
                case CrQvCharacteristic model:
                    return model;

                case ICrCharacteristicCell cell:
                    // Virtual cells have no backing characteristic and are treated as having none.
                    return cell.IsVirtual ? null : cell.CrQvCharacteristic;

                // Title twin cells defer to their leading cell. If that cell is not a
                // characteristic cell, the result is null.
                case ICrTitleTwinCell sectionICell:
                    return (sectionICell.LeadingCell as ICrCharacteristicCell)?.CrQvCharacteristic;

                case CrQvCharacteristicMember model:
                    return model.CrCharacteristic;

                case CrMdHierarchy model:
                    return model.CrCharacteristic;

                case CrQvAttribute model:
                    return model.CrQvCharacteristic;

                case CrQvCharacteristicValues model:
                    return model.Characteristic;

                case CrQvCharacteristicAttributes model:
                    return model.Characteristic;

                case CrQvCharacteristicMembers model:
                    return model.Characteristic;

                case CrMdHierarchies model:
                    return model.Characteristic;
            }

            return null;
        }

        #endregion

        #region CrQvCharacteristicMember

        public virtual CrQvCharacteristicMember TryGetCrQvCharacteristicMember(ICoModel displayable)
        {
            switch (displayable)
            {
                case CrQvCharacteristicMember model:
                    // A member whose CharacteristicMember is virtual is treated as absent.
                    return model.CharacteristicMember is IQvCharacteristicMemberVirtual ? null : model;

                case ICrTupleElementCell cell:
                    return cell.IsVirtual ? null : cell.CrQvCharacteristicMember;
            }

            return null;
        }

        #endregion

        #region CrQvAttribute

        public virtual CrQvAttribute TryGetCrQvAttribute(ICoModel displayable)
        {
            switch (displayable)
            {
                case CrQvAttribute model:
                    return model;

                case ICrAttributeCell cell:
                    return cell.CrQvAttribute;

                case ICrTitleTwinCell sectionICell:
                    return (sectionICell.LeadingCell as ICrAttributeCell)?.CrQvAttribute;
            }

            return null;
        }

        #endregion

        #region CrQvAttributeMember

        public virtual CrQvAttributeMember TryGetCrQvAttributeMember(ICoModel displayable)
        {
            switch (displayable)
            {
                case CrQvAttributeMember model:
                    return model;

                case ICrTupleAttributeCell cell:
                    return cell.CrQvAttributeMember;
            }

            return null;
        }

        #endregion

        #region CrModelItemGrid

        public virtual CrModelItemGrid TryGetModelItemGrid(ICoModel displayable)
        {
            // Only grid model items count here. Any other model item gives null.
            return TryGetModelItem(displayable) as CrModelItemGrid;
        }

        #endregion

        #region CrTdQuery

        public virtual CrTdOperation TryGetCrTdOperation(ICoModel iModel)
        {
            return iModel as CrTdOperation;
        }


        #endregion

        #region Tuple Element

        public virtual IRsAxisTupleElement TryGetRsAxisTupleElement(ICoModel displayable)
        {
            if (displayable is ICrTupleElementCell cell)
                return cell.TupleElement;

            return null;
        }

        #endregion


        #region ModelItem

        public virtual ICrModelItem TryGetModelItem(ICoModel displayable)
        {
            switch (displayable)
            {
                case ICrModelItem model:
                    return model;

                case ICrGridCell grid:
                    return grid.Grid?.ModelItem;
            }

            return null;
        }

        #endregion

        #region GridCell

        public virtual ICrGridCell TryGetGridCell(ICoModel model)
        {
            if (model is ICrGridCell gridCell)
                return gridCell;

            return null;
        }

        #endregion

        #region TupleElementCell

        public virtual ICrTupleElementCell TryGetTupleElementCell(ICoModel model)
        {
            if (model is ICrTupleElementCell cell)
                return cell;

            return null;
        }
        #endregion

        #region selector context for characteristics
        public virtual ICrSelectorMemberContextProvider TryGetSelectorContextProvider(ICoModel model, ICoCommandProcessor iCommandProcessor)
        {

            // A member selection is already a context provider and is returned as is.
            if (model is CrMemberSelection memberSelection)
                return memberSelection;

            // The call goes through Instance rather than this, so overrides on a replaced
            // singleton apply.
            var crQvCharacteristic = Instance.TryGetCrQvCharacteristic(model);
            // A context is built only when the characteristic exists and supports a selection
            // state.
            if (crQvCharacteristic?.Characteristic != null && crQvCharacteristic.Characteristic.supportsSelectionState())
            {
                var selectorContext = new CrSelectorContextCharacteristic(crQvCharacteristic);
                // The context's capabilities are wrapped in a new CrSelectorSelectionCapabilities,
                // which is then assigned back. This lets the free-axis restriction below apply to
                // this context.
                var selectionCapabilities = new CrSelectorSelectionCapabilities(selectorContext.SelectionCapabilities);
                // For a structure lying on the free axis, selecting multiple components is
                // switched off.
                if (crQvCharacteristic.Characteristic.isStructure() && (crQvCharacteristic.Characteristic as IQvStructure).getAxis().getAxisName().Equals(bics.dataaccess.@base.constants.Axis.FREE))
                    selectionCapabilities.setSupportsMultipleComponents(false);
                selectorContext.SelectionCapabilities = selectionCapabilities;
                selectorContext.CommandProcessor = iCommandProcessor;
                return selectorContext;
            }

            // Null is returned when no characteristic resolves or when it lacks selection-state
            // support.
            return null;
        }
        #endregion



        public virtual IQvFormula TryGetFormula(ICoModel model)
        {
            var characteristicMember = Instance.TryGetCrQvCharacteristicMember(model)?.CharacteristicMember;
            // A null member, or a member of a non-structure characteristic, gives null here.
            if (!(characteristicMember?.getCharacteristic() is IQvStructure))
                return null;
            // A structure member that is not an IQvFormula also yields null.
            return characteristicMember as IQvFormula;
        }

        public virtual IQvStructure TryGetStructure(ICoModel model)
        {
            // A plain characteristic, or no characteristic at all, gives null because of the
            // as-cast.
            return Instance.TryGetCrQvCharacteristic(model)?.Characteristic as IQvStructure;
        }


    }
}
