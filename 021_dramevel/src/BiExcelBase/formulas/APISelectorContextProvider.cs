using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.formulas;

namespace BiExcelBase.formulas
{
    /// <summary>
    /// Class implementing the ICrSelectorMemberContextProvider interface. This is needed as API userselection 
    /// makes use of the new member selector infrastructure and it needs to be connected to the api.
    /// </summary>
    class APISelectorContextProvider : ICrSelectorMemberContextProvider, ICrSelectorMemberReceiver
    {


        /// <summary>
        /// Characteristic to which the user selection needs to be done
        /// </summary>
        private readonly ICrCharacteristic _characteristic;

        /// <summary>
        /// The capabilities of the user selection.
        /// </summary>
        private readonly CrSelectorSelectionCapabilities _selectionCapabilities;
        /// <summary>
        /// Holds the list handed over by applySelectionComponents; it stays null until the selector
        /// applies a selection, so getCompList returns null before that.
        /// </summary>
        private IComponentList _componentList;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="characteristic">BICS characteristic to facilitate the user selection.</param>
        public APISelectorContextProvider(ICrCharacteristic characteristic)
        {
            _characteristic = characteristic;
            // The capabilities start as a copy of what the characteristic supports;
            // SetSelectionType then narrows or widens this copy, not the characteristic itself.
            _selectionCapabilities = new CrSelectorSelectionCapabilities(_characteristic.Characteristic.getSelectionStateCapabilities());
        }

        /// <summary>
        /// Used for variables: the characteristic is wrapped in a fresh CrCharacteristic so the
        /// same selector code can work with it.
        /// </summary>
        public APISelectorContextProvider(ICharacteristicMemberVariable characteristicMemberVariable)
        {
            _characteristic = new CrCharacteristic();
            _characteristic.BicsObject =characteristicMemberVariable.getCharacteristic();
            _selectionCapabilities = new CrSelectorSelectionCapabilities(_characteristic.Characteristic.getSelectionStateCapabilities());
        }


        /// <summary>
        /// Methods to set capabilities like single, multiple, range or interval.
        /// </summary>
        /// <param name="selectionType">Type of selection (Single,Multiple or Range).</param>
        /// <returns> ApiErrorNumber.Ok (0) if the property is successfully set. 
        /// Otherwise ApiErrorNumber.SelectorNotSupported(60), ApiErrorNumber.MultipleSelectionNotSupported(61),ApiErrorNumber.SelectorRangeNotSupported(62)</returns>
        public CrExceptionHelper.ApiErrorNumber SetSelectionType(EaUdfSetFilterByDropDownBox.SelectionTypeEnum selectionType)
        {

            // Each case only changes the capabilities when the check passes, so a failed call
            // leaves the earlier settings as they were.
            CrExceptionHelper.ApiErrorNumber returnValue = CrExceptionHelper.ApiErrorNumber.ErrNone;
            switch (selectionType)
            {
                case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Single:
                    {
                        // An empty selection counts as single; two or more components, or one
                        // component that is not a single member, cannot be narrowed to single
                        // selection.
                        var components = _characteristic.Characteristic.getSelectionState().getComponents();
                        if (components.size() > 1)
                        {
                            returnValue = CrExceptionHelper.ApiErrorNumber.ErrSingleSelectionNotPossible;
                        }
                        else if (components.size() == 1 )//If the current Selection is not single member then we cannot set it to single selection
                        {
                            if(!(components.get(0) is ISingleMember))  
                                returnValue = CrExceptionHelper.ApiErrorNumber.ErrSingleSelectionNotPossible;
                        }
                        if (returnValue == CrExceptionHelper.ApiErrorNumber.ErrNone)
                        {
                            // Single selection turns off range, interval and multiple components
                            // together, leaving one member only.
                            _selectionCapabilities.setSupportsRange(false);
                            _selectionCapabilities.setSupportsInterval(false);
                            _selectionCapabilities.setSupportsMultipleComponents(false);
                        }
                        break;
                    }
                case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Multiple:
                    {
                        // Enable only if supported by the characteristic
                        if (_characteristic.Characteristic.getSelectionStateCapabilities().supportsMultipleComponents())
                        {
                            // A structure on the free axis is refused multiple selection even when
                            // its capabilities allow it.
                            IQvStructure structure = _characteristic.Characteristic as IQvStructure;
                            IQvStructure qvStructure = structure;
                            if (qvStructure != null && qvStructure.getAxis().Equals(qvStructure.getQueryView().getFreeAxis()))
                            {
                                returnValue = CrExceptionHelper.ApiErrorNumber.ErrMultipleSelectionNotPossible;
                            }
                        }
                        else
                        {
                            returnValue = CrExceptionHelper.ApiErrorNumber.ErrMultipleSelectionNotPossible;
                        }
                        if (returnValue == CrExceptionHelper.ApiErrorNumber.ErrNone)
                        {
                            _selectionCapabilities.setSupportsRange(true);
                            _selectionCapabilities.setSupportsInterval(true);
                            _selectionCapabilities.setSupportsMultipleComponents(true);
                        }
                        break;
                    }
                case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.MemberSelectorByRange:
                    {
                        // Enable only if supported by the characteristic
                        if (_characteristic.Characteristic.getSelectionStateCapabilities().supportsRange())
                        {
                            // As with multiple selection, a structure on the free axis is refused,
                            // whatever its capabilities say.
                            IQvStructure structure = _characteristic.Characteristic as IQvStructure;
                            IQvStructure qvStructure = structure;
                            if (qvStructure != null && qvStructure.getAxis().Equals(qvStructure.getQueryView().getFreeAxis()))
                            {
                                returnValue = CrExceptionHelper.ApiErrorNumber.ErrRangeSelectionNotPossible;
                            }
                        }
                        else
                        {
                            returnValue = CrExceptionHelper.ApiErrorNumber.ErrRangeSelectionNotPossible;
                        }
                        if (returnValue == CrExceptionHelper.ApiErrorNumber.ErrNone)
                        {
                            _selectionCapabilities.setSupportsRange(true);
                            _selectionCapabilities.setSupportsInterval(true);
                            _selectionCapabilities.setSupportsMultipleComponents(true);
                            // Only this case sets UseRangeSelector, and no other case clears it,
                            // so it stays true once range mode has been set.
                            UseRangeSelector = true;
                        }
                        break;
                    }
            }
            return returnValue;
        }

        /// <summary>
        /// Selects the member access mode.
        /// </summary>
        /// <param name="memberAccessModeType">Type in string of the member acess mode</param>
        /// <returns>ApiErrorNumber.Ok (0) if the property is successfully set. 
        /// Otherwise ApiErrorNumber.ErrorGeneric(1),ApiErrorNumber.MemberModeNotSupported(81) or ApiErrorNumber.InvalidMemberMode(80)</returns>
        public CrExceptionHelper.ApiErrorNumber SetAccessMode(string memberAccessModeType)
        {
            // Each check returns at once with its own error code: no characteristic, no current
            // access mode, or an unknown mode name.
            ICharacteristic icharacteristic = Characteristic?.Characteristic;
            if (icharacteristic == null)
                return CrExceptionHelper.ApiErrorNumber.ErrGeneral;
            if (Characteristic.Characteristic.getMemberAccessMode() == null)
                return CrExceptionHelper.ApiErrorNumber.ErrMemberAccessModesNotSupported;
            IMemberAccessMode Imode = (IMemberAccessMode)Characteristic.Characteristic.getMemberAccessModes().get(memberAccessModeType);
            if (Imode == null)
                return CrExceptionHelper.ApiErrorNumber.ErrRequestedMemberAccessModeNotSupported;
            // Modes are compared by name, so asking for the mode already in use changes nothing
            // and still returns Ok.
            if (!icharacteristic.getMemberAccessMode().getName().Equals(Imode.getName()))
            {
                Characteristic.Characteristic.setMemberAccessMode(Imode);
            }
            return CrExceptionHelper.ApiErrorNumber.ErrNone;
        }

        /// <summary>
        /// Getter to fetch the BiCharacteristic.
        /// </summary>
        public ICrCharacteristic Characteristic => _characteristic;

        /// <summary>
        /// Getter to fetch the component list.
        /// </summary>
        public IComponentList ComponentList => (IComponentList)_characteristic.Characteristic.getSelectionState().getComponents();

        /// <summary>
        /// Getter to fetch cached index members.
        /// </summary>
        public CrSelectorCachedMembers SelectorCachedMembers => null;
        /// <summary>
        /// Getter to fetch search string.
        /// </summary>
        public string SearchString { get; set; }
        /// <summary>
        /// Getter/setter to the selection capabilities.
        /// </summary>
        public ICrSelectorSelectionCapabilities SelectionCapabilities => _selectionCapabilities;
        /// <summary>
        /// Getter to fetch the restricting characteristics.
        /// </summary>
        public ISelection SpaceRestriction => null;

        public object ContextObject => null;
        public bool UseRangeSelector { get; set; }
        public ICrSelectorMemberReceiver Receiver => this;

        /// <summary>
        /// Method to validate components.
        /// </summary>
        /// <param name="iComponents">Components that needs to be validated.</param>
        /// <returns>Always returns true</returns>
        public bool validateComponentsBeforeApply(IComponentList iComponents)
        {
            // No validation is done here; every component list is accepted.
            return true;
        }

        /// <summary>
        /// Method to apply new Selection based on list of components.
        /// </summary>
        /// <param name="iComponents">Component list that the selection needs to be applied.</param>
        /// <param name="iContextObject">Context object to determine new selection.</param>
        public void applySelectionComponents(IComponentList iComponents, object iContextObject)
        {
            // The selection is only stored, not applied to the characteristic; the caller reads it
            // back through getCompList.
            _componentList = iComponents;
        }

        public IComponentList getCompList()
        {
            return _componentList;
        }
    }
}
