/*
 * Model nodes for hierarchies under a characteristic. CrOutOfContext and CrMdHierarchies are plain
 * ICoModel nodes with a Key property. CrMdHierarchy wraps a BICS metadata hierarchy together with
 * the CrQvCharacteristic it belongs to, and derives its RefKey from both. IsActiveHierarchy checks
 * through BICS whether a hierarchy is the one currently assigned to its characteristic, and hands
 * back that characteristic when it is. CrMdHierarchies takes its key from the characteristic's
 * name once one is set.
 */
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using System.Windows;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.commands;
using System.Linq.Expressions;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// A node with no behaviour of its own; its Key is drawn from CrSession.Instance at
    /// construction, so the session must exist before one is created.
    /// </summary>
    public class CrOutOfContext : ICoModel
    {
        private CoPropertyString mKey;

        public CoPropertyString Key => mKey;

        public CrOutOfContext()
        {
            mKey = new CoPropertyString {Name = "Key"};
            mKey.StringValue = CrSession.Instance.GetNextVirtualKey();
            mKey.Owner = this;
        }

        /// <summary>
        /// Leaves cResult untouched, so the value the caller passed in stands; subclasses can
        /// override this.
        /// </summary>
        public virtual void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
        }

        public virtual void Delete()
        {
        }
    }

    [Serializable]
    public class CrMdHierarchy : CrBicsBase
    {
        private CrQvCharacteristic mCrCharacteristic;

        /// <summary>
        /// Returns true only when every link is present (the hierarchy, its CrCharacteristic, the
        /// BICS characteristic, an assigned hierarchy and a BICS hierarchy) and the names match.
        /// iCharacteristic is non-null only when the result is true.
        /// </summary>
        public static Boolean IsActiveHierarchy(CrMdHierarchy iMdHierarchy, out IQvCharacteristic iCharacteristic)
        {
            // Set first so that every false return leaves the out parameter null.
            iCharacteristic = null;

            if (iMdHierarchy == null)
                return false;

            CrQvCharacteristic crCharacteristic = iMdHierarchy.CrCharacteristic;
            if (crCharacteristic == null) return false;
            IQvCharacteristic characteristic = crCharacteristic.Characteristic;
            if (characteristic == null)
                return false;

            // Check only if hierarchy is assigned to Characteristic. Don't check if user is currently in hierarchy display mode!
            if (!characteristic.isHierarchyAssigned())
                return false;

            // get currently selected (displayed) hierarchy for this characteristic
            var bicsHierarchy = characteristic.getHierarchy();

            // BICS could not provide us with a hierarchy that could be assigned to the task pane
            // this happens when another output table implementation has INPUT focus
            if (bicsHierarchy == null)
                return false;

            // active auto-assigned hierarchy (automatically assigned to task pane) is not equal to selected hierarchy
            if (iMdHierarchy.GetName() != bicsHierarchy.getName())
                return false;

            // For example, a hierarchy named H whose characteristic currently shows BICS hierarchy
            // H returns true with that characteristic; if BICS shows G instead, the result is
            // false.
            iCharacteristic = characteristic;
            return true;
        }

        /// <summary>
        /// A null BicsObject gives null, while a wrapped object of another type makes the cast
        /// throw.
        /// </summary>
        public IMdHierarchy MdHierarchy => (IMdHierarchy) BicsObject;

        public CrQvCharacteristic CrCharacteristic
        {
            set => mCrCharacteristic = value;
            get => mCrCharacteristic;
        }

        /// <summary>
        /// Joins the characteristic's key and the hierarchy name with "&amp;&amp;", e.g.
        /// "K1&amp;&amp;H". CrCharacteristic must be set first, or this throws a
        /// NullReferenceException.
        /// </summary>
        public override string RefKey => mCrCharacteristic.RefKey + "&&" + MdHierarchy.getName();

        public override CoPastePositions PasteAllowed(CoPasteInfo iPasteInfo)
        {
            // Returns a new, empty CoPastePositions for every paste request.
            return new CoPastePositions();
        }

        public override bool Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition, ref string iUndoBuffer)
        {
            throw new NotImplementedException();
        }

        public override bool Undo(string iUndoBuffer, ref string iRedoBuffer)
        {
            throw new NotImplementedException();
        }

        public override bool Redo(ref string iUndoBuffer, string iRedoBuffer)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// A grouping node titled with the localized "Hierarchies" text. Its key starts empty and
    /// becomes the characteristic's name once a characteristic is set.
    /// </summary>
    public class CrMdHierarchies : ICoModel
    {
        private CoPropertyString mKey;
        private CrQvCharacteristic mCharacteristic;

        public CrMdHierarchies()
        {
            mKey = new CoPropertyString {Name = "Key"};
            mKey.StringValue = "";
            mKey.Owner = this;
        }

        public string Text => CoLanguageOptions.GetLocalizedText("tnt.Hierarchies", "Hierarchies");

        public CrQvCharacteristic Characteristic
        {
            set
            {
                mCharacteristic = value;
                // Setting null, or a characteristic without a BICS characteristic, keeps the
                // previous key, such as the empty initial one.
                if(mCharacteristic != null && mCharacteristic.Characteristic != null)
                {
                    mKey.StringValue = mCharacteristic.Characteristic.getName();
                }
            }
            get => mCharacteristic;
        }

        public CoPropertyString Key => mKey;

        public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
        }

        public virtual void Delete()
        {
        }

        /// <summary>
        /// Shows the localized title wherever the node is turned into text.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
