/*
 * Serves as both the member source and the selection receiver for a single-member picker over one
 * characteristic, used to autocomplete new lines. The constructor turns each supplied member into
 * a selector member. It keeps these in a flat list for display and in a dictionary keyed by the
 * original member for lookup. It also builds selection capabilities with range, interval and
 * multi-component selection switched off. Because Receiver returns the instance itself, the
 * selector hands the chosen components back through applySelectionComponents, after which
 * Selection exposes the picked member.
 */
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.selector.context;

namespace dramevel.ip.bi.pioneer.core.models.grid
{
    public class CrNewLinesAutoCompleteContext : ICrSelectorMemberContextProvider, ICrSelectorMemberReceiver
    {
        /// <summary>
        /// Null until applySelectionComponents has run.
        /// </summary>
        public IQvCharacteristicMember Selection { get { return _selectedMember; } }

        private ICrCharacteristic _characteristic;
        public ICrCharacteristic Characteristic { get { return _characteristic; } }

        private List<ICrSelectorMember> _membersFlatList = new List<ICrSelectorMember>();
        private Dictionary<ICharacteristicMember, ICrSelectorMember> _membersDict = new Dictionary<ICharacteristicMember, ICrSelectorMember>();

        public CrSelectorCachedMembers SelectorCachedMembers
        {
            // Builds a new wrapper on each read over the members collected by the constructor,
            // passing the flat list in both list positions; with the member-less constructor the
            // lists and the dictionary are empty.
            get { return new CrSelectorCachedMembers(_membersFlatList, _membersFlatList, _membersDict, false);}
        }
        private IComponentList _componentList;

        public string SearchString { get; set; }
        public bool UseRangeSelector { get; set; }
        private ICrSelectorSelectionCapabilities _selectionCapabilities = null;
        public ICrSelectorSelectionCapabilities SelectionCapabilities { get { return _selectionCapabilities; } }
        public IComponentList ComponentList { get { return _componentList; } }
        public ISelection SpaceRestriction { get { return null; } }
        public object ContextObject { get { return null; } }
        private IQvCharacteristicMember _selectedMember = null;
        private List<IQvCharacteristicMember> _members = null;

        public ICrSelectorMemberReceiver Receiver { get { return this; } }
        
        public CrNewLinesAutoCompleteContext(ICrCharacteristic iCharacteristic, List<IQvCharacteristicMember> iMembers)
        {
            _characteristic = iCharacteristic;
            _componentList = iCharacteristic.Characteristic.createSelectionComponentList();
            _members = iMembers;
            ICrSelectorCharacteristic oSelectorCharacteristic = CrSelectorModelFactory.CreateSelectorCharacteristic(iCharacteristic);
            // Each member yields one selector member; a member that appears twice gets two
            // flat-list entries, but only the second one remains in the dictionary.
            for (int i = 0; i < _members.Count; i++)
            {
                ICrSelectorMember selectorMember = oSelectorCharacteristic.CreateSelectorMember(_members[i]);
                _membersFlatList.Add(selectorMember);
                _membersDict[_members[i]] = selectorMember;
            }
            CrSelectorSelectionCapabilities oCrSelectorSelectionCapabilities = new CrSelectorSelectionCapabilities(iCharacteristic.Characteristic.getSelectionStateCapabilities());
            // Switching off range, interval and multiple components leaves a selection of one
            // member, which matches applySelectionComponents reading a single member through
            // getSingleMember.
            oCrSelectorSelectionCapabilities.setSupportsRange(false);
            oCrSelectorSelectionCapabilities.setSupportsInterval(false);
            oCrSelectorSelectionCapabilities.setSupportsMultipleComponents(false);
            _selectionCapabilities = oCrSelectorSelectionCapabilities;
        }

        /// <summary>
        /// Same setup without members, so the flat list and dictionary stay empty and _members
        /// stays null.
        /// </summary>
        public CrNewLinesAutoCompleteContext(ICrCharacteristic iCharacteristic)
        {
            _characteristic = iCharacteristic;
            _componentList = iCharacteristic.Characteristic.createSelectionComponentList();
            CrSelectorSelectionCapabilities oCrSelectorSelectionCapabilities = new CrSelectorSelectionCapabilities(iCharacteristic.Characteristic.getSelectionStateCapabilities());
            oCrSelectorSelectionCapabilities.setSupportsRange(false);
            oCrSelectorSelectionCapabilities.setSupportsInterval(false);
            oCrSelectorSelectionCapabilities.setSupportsMultipleComponents(false);
            _selectionCapabilities = oCrSelectorSelectionCapabilities;
        }

        public void applySelectionComponents(IComponentList iComponents, object iContextObject)
        {
            // Replaces any earlier pick with the one member of the applied component list.
            _selectedMember = (IQvCharacteristicMember)iComponents.getSingleMember();
        }

        public bool validateComponentsBeforeApply(IComponentList iComponents)
        {
            // Accepts every component list without checking it.
            return true;
        }
    }
}
