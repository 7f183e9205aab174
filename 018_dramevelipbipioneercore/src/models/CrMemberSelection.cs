/*
 * Holds a member selection for one characteristic and acts both as the context that describes it
 * to a member selector and as the receiver that takes the chosen members back. The selector reads
 * the characteristic and the selection capabilities from it. applySelectionComponents then stores
 * the chosen component list in Members, which ComponentList also returns.
 */
using System;


using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;

using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.selector;


using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;

namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrMemberSelection : CrSelection, ICrSelectorMemberContextProvider, ICrSelectorMemberReceiver
    {
        private IComponentList mMembers;

        public IComponentList Members { get { return mMembers; } set { mMembers = value; } }
        ICrCharacteristic ICrSelectorMemberContextProvider.Characteristic { get { return this.Characteristic; } }
        public CrSelectorCachedMembers SelectorCachedMembers { get { return null; } }

        public string SearchString { get; set; }
        public bool UseRangeSelector { get; set; }

        private ISelectionCapabilities mExternalSelectionCapabilities;

        /// <summary>
        /// Builds a new wrapper on every read. An externally set capability object takes priority;
        /// otherwise the characteristic's own selection-state capabilities are used if it supports
        /// them. With neither, null is returned.
        /// </summary>
        public ICrSelectorSelectionCapabilities SelectionCapabilities {
            get {
                ISelectionCapabilities lSelectionCapabilities = null;
                if (mExternalSelectionCapabilities != null) {
                    lSelectionCapabilities = mExternalSelectionCapabilities;
                }
                else if (this.Characteristic != null && this.Characteristic.Characteristic != null &&
                    this.Characteristic.Characteristic.supportsSelectionState()) {
                    lSelectionCapabilities =
                        this.Characteristic.Characteristic.getSelectionStateCapabilities();
                }
                CrSelectorSelectionCapabilities lModelSelectionCapabilities =
                    lSelectionCapabilities == null ? null : new CrSelectorSelectionCapabilities(lSelectionCapabilities);

                // Every wrapper returned has hierarchy propagation switched off and treats an
                // empty component list as no selection.
                if (lModelSelectionCapabilities != null) {
                    lModelSelectionCapabilities.setSupportPropagateSelectionInHierarchies(false);
                    lModelSelectionCapabilities.setSupportEmptyComponentListMeansNoSelection(true);
                }

                return lModelSelectionCapabilities;
            }
        }
        public ISelectionCapabilities ExternalSelectionCapabilities { get { return mExternalSelectionCapabilities; } set { mExternalSelectionCapabilities = value; } }

        public IComponentList ComponentList { get { return Members; } }
        public ISelection SpaceRestriction {
            get { return null; }
        }
        public Object ContextObject { get { return null; } }

        /// <summary>
        /// The selection is its own receiver, so results from the selector land back in Members.
        /// </summary>
        public ICrSelectorMemberReceiver Receiver { get { return this; } }

        public CrMemberSelection() {
        }


        /// <summary>
        /// Accepts every component list without checking it.
        /// </summary>
        public bool validateComponentsBeforeApply(IComponentList iComponents) {

            return true;
        }

        /// <summary>
        /// The context object is ignored and the given list replaces Members as is.
        /// </summary>
        public void applySelectionComponents(IComponentList iComponents, Object iContextObject) {

            Members = iComponents;
        }
    }
}
