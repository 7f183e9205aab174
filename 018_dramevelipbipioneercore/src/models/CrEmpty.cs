/*
 * Models an empty target that accepts a characteristic dropped on it. Paste is offered only on the
 * element itself, and pasting adds the source characteristic to the free axis of its own query
 * view. PasteAllowed runs the check on the source, and Paste runs the same check again before
 * changing anything.
 */
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrEmpty : CrModelBase, ICoModel, ICoModelPasteable
    {
        public CrEmpty(CrModelApplication iApp, string key) : base(iApp, key)
        {            
        }

        public CrEmpty(CrModelApplication iApp) : this(iApp, CrSession.Instance.GetNextVirtualKey())
        {
        }

        public override void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext,
            ref CoeCommandAllowed cResult)
        {
            return;
        }

        public virtual string RefKey => "VOID!";

        /// <summary>
        /// Requires paste info with a source context and a first view. Offers OnElement only when
        /// that view's model resolves to a characteristic that passes checkPasteCharacteristic;
        /// otherwise it returns an empty set.
        /// </summary>
        public virtual CoPastePositions PasteAllowed(CoPasteInfo iPasteInfo)
        {
            var results = new CoPastePositions();
            var mChSourceQv = CrTypes.Instance.TryGetCrQvCharacteristic(iPasteInfo.SourceContext.FirstView.ModelObject);
            if (checkPasteCharacteristic(mChSourceQv))
            {
                results.AllowedPositions.Add(CoePastePosition.OnElement);
                results.DefaultPosition = CoePastePosition.OnElement;
            }

            return results;            
        }
        public virtual bool Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition, ref string iUndoBuffer)
        {
            // Rejects positions that PasteAllowed did not offer, then re-checks the source before
            // changing the query view; no undo buffer is written.
            var results = PasteAllowed(iPasteInfo);
            if (!results.AllowedPositions.Contains(iPastePosition))
            {
                return false;
            }

            var mChSourceQv = CrTypes.Instance.TryGetCrQvCharacteristic(iPasteInfo.SourceContext.FirstView.ModelObject);
            if (checkPasteCharacteristic(mChSourceQv))
            {
                var iQvChar = mChSourceQv.Characteristic;
                iQvChar.getQueryView().getFreeAxis().getCharacteristics().add(iQvChar);
            }

            return true;
        }

        /// <summary>
        /// Paste writes no undo buffer, so there is nothing to undo or redo.
        /// </summary>
        public virtual bool Undo(string iUndoBuffer, ref string iRedoBuffer)
        {
            return false;
        }

        public virtual bool Redo(ref string iUndoBuffer, string iRedoBuffer)
        {
            return false;
        }

        /// <summary>
        /// Accepts a characteristic that is not already on the free axis and for which
        /// checkRemoveDrilldownAllowed agrees; a null adapter or a null wrapped characteristic
        /// gives false.
        /// </summary>
        private bool checkPasteCharacteristic(CrQvCharacteristic iMaChar)
        {
            if ( iMaChar != null && iMaChar.Characteristic != null )
            {
                var iSourceChar = iMaChar.Characteristic;
                if ( iSourceChar.getAxis() != Axis.FREE && CrQvCharacteristic.checkRemoveDrilldownAllowed(iSourceChar ) )
                {
                    return true;
                }
            }

            return false;
        }
    }
}
