/*
 * Adapts an attribute member for the model tree and is linked to the characteristic-member and
 * attribute adapters that the factory assigns. Its reference key appends the member name to the
 * attribute's key with "&&", the form that the factory's string overload splits at the last
 * separator. Paste, Undo and Redo each reach the query view by walking from the member to its
 * attribute and then to the attribute's base container. They act only when that container is a
 * query-view characteristic with a query view; otherwise they return false and leave the buffers
 * unchanged.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using System;


namespace dramevel.ip.bi.pioneer.core.models {
    [Serializable]
    public class CrQvAttributeMember : CrBicsBase {
        #region Members
        //Model
        private CrQvCharacteristicMember mCrQvCharacteristicMember;
        private CrQvAttribute mCrQvAttribute;
        #endregion

        #region Properties

        public IAttributeMember CharacteristicMember {
            // Casts the wrapped object, so BicsObject must be an IAttributeMember or null; a null
            // wrapped object makes Paste, Undo and Redo return false.
            get { return (IAttributeMember)this.BicsObject; }
        }

        public override String RefKey {
            // Requires CrQvAttribute to be set. For an attribute key "K" and a member name "M",
            // the result is "K&&M".
            get { return this.mCrQvAttribute.RefKey + "&&" + ((dramevel.ip.bi.@base.application.@base.IObject)this.CharacteristicMember).getName(); }
        }
        public CrQvCharacteristicMember CrQvCharacteristicMember {
            get {
                return this.mCrQvCharacteristicMember;
            }
            set {
                this.mCrQvCharacteristicMember = value;
            }
        }

        public CrQvAttribute CrQvAttribute {
            get {
                return this.mCrQvAttribute;
            }
            set {
                this.mCrQvAttribute = value;
            }
        }

        #endregion

        /// <summary>
        /// Offers no paste positions, the same as the base class.
        /// </summary>
        public override CoPastePositions PasteAllowed(CoPasteInfo iPasteInfo) {
            return new CoPastePositions();
        }


        /// <summary>
        /// Only snapshots the query view's state into the undo buffer and returns true; the view
        /// itself is not changed here.
        /// </summary>
        public override bool Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition, ref string iUndoBuffer) {
            bool iRetVal = false;
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iQueryView = null;
            dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute iAttribute = null;
            if (this.CharacteristicMember != null) {

                iAttribute = this.CharacteristicMember.getAttribute();
                if (iAttribute != null) {
                    // The base container must be a query-view characteristic for a query view to
                    // be reached; any other container gives false.
                    if (iAttribute.getBaseContainer() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iQvCh = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)iAttribute.getBaseContainer();
                        iQueryView = iQvCh.getQueryView();
                        if (iQueryView != null) {
                            iUndoBuffer = CrUndoQueryViewStateChange.CaptureState(iQueryView, true);
                            iRetVal = true;
                        }
                    }
                }
            }
            return iRetVal;
        }


        /// Undo/Redo of Model
        public override bool Undo(string iUndoBuffer, ref string iRedoBuffer) {
            // Mirrors Redo with the buffers swapped: the redo buffer is written before the undo
            // buffer's decompressed XML is applied, so a later Redo can return to the state seen
            // now.
            bool iRetVal = false;
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iQueryView = null;
            dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute iAttribute = null;
            if (this.CharacteristicMember != null) {
                iAttribute = this.CharacteristicMember.getAttribute();
                if (iAttribute != null) {
                    if (iAttribute.getBaseContainer() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iQvCh =
                            (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)iAttribute.getBaseContainer();
                        iQueryView = iQvCh.getQueryView();

                        if (iQueryView != null) {
                            //capture current state for redo operation and restore the state coming from the undo operation
                            iRedoBuffer = CrUndoQueryViewStateChange.CaptureState(iQueryView, true);
                            iQueryView.setStateByXml(CoCompressorUtil.Decompress(iUndoBuffer));
                            iRetVal = true;
                        }
                    }

                }
            }
            return iRetVal;
        }


        public override bool Redo(ref string iUndoBuffer, string iRedoBuffer) {
            bool iRetVal = false;
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iQueryView = null;
            dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute iAttribute = null;
            if (this.CharacteristicMember != null) {
                iAttribute = this.CharacteristicMember.getAttribute();
                if (iAttribute != null) {
                    if (iAttribute.getBaseContainer() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iQvCh =
                            (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)iAttribute.getBaseContainer();
                        iQueryView = iQvCh.getQueryView();
                        if (iQueryView != null) {
                            //capture current state for undo operation and restore the state coming from the redo operation
                            iUndoBuffer = CrUndoQueryViewStateChange.CaptureState(iQueryView, true);
                            iQueryView.setStateByXml(CoCompressorUtil.Decompress(iRedoBuffer));
                            iRetVal = true;
                        }
                    }
                }
            }
            return iRetVal;
        }


        /// <summary>
        /// Leaves both adapter links null; the factory sets them when it can resolve them.
        /// </summary>
        public CrQvAttributeMember() {
        }


    }
}
