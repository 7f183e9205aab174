/*
 * Wraps one model object as a selectable, pasteable view and answers command and paste queries by
 * asking that object. The key and model object are set from outside. Only the key is serialized,
 * so a deserialized view has a null model: it refuses every command and offers no paste locations
 * until a model is assigned again.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;

using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.excel.views
{

    [Serializable]
    public class EaInSheetCmdContextView : ICoPasteable, ICoSelectable
    {
        [NonSerialized]
        private ICoModel mModelObject;

        private string mKey;

        /// <summary>
        /// unique identifier
        /// </summary>
	    public string Key
	    {
		    get { return mKey; }
		    set { mKey = value; }
	    }


        public ICoModel ModelObject
		{
		    get { return mModelObject; }
		    set { mModelObject = value; }
		}

        /// <summary>
        /// Starts from Nil and lets the model raise the verdict through the ref argument. Only an
        /// explicit Yes allows the command, so a null model, or a model that leaves Nil, gives
        /// false.
        /// </summary>
        public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
        {
            var commandAllowed = CoeCommandAllowed.Nil;

            if (mModelObject != null)
            {
                mModelObject.CommandAllowed(iCommand, iCommandContext, ref commandAllowed);
            }

            return (commandAllowed == CoeCommandAllowed.Yes);
        }

        /// <summary>
        /// The source view's model object is read without a null check, so the paste info must
        /// carry a source context with a first view.
        /// </summary>
        public CoPasteLocations PasteAllowed(CoPasteInfo iPasteInfo)
        {
            var pasteLocations = new CoPasteLocations();

            CrQvAxis axis = CrTypes.Instance.TryGetCrQvAxis(iPasteInfo.SourceContext.FirstView.ModelObject);
            ICrDataProvider dp = CrTypes.Instance.TryGetDataProvider(iPasteInfo.SourceContext.FirstView.ModelObject);

            // A source that is the COLUMNS axis of a data provider containing dependents gets the
            // empty location set, whatever this view's model is.
            if (axis != null && dp != null)
            {
                if (axis.Enum.Equals(CrQvAxis.AxisEnum.COLUMNS) && dp.DataProviderContainsDependent)
                {
                    return pasteLocations;
                }
            }

            // Grid cells compute their own locations. An EaEmpty model yields at most one
            // location, keyed Anywhere. Any other model type, or a null model, falls through to
            // the empty set.
            if (mModelObject is ICrGridCell)
            {
                pasteLocations = ((ICrGridCell)mModelObject).GetPasteLocations(iPasteInfo);
            }
            else if (mModelObject is EaEmpty)
            {
                CoPastePositions PastePostions = ((EaEmpty)mModelObject).PasteAllowed(iPasteInfo);

                CoPasteLocation pasteLocation = new CoPasteLocation();

                if (PastePostions.PastePossible)
                {
                    // OnElement takes priority and needs no anchor. Otherwise the paste goes
                    // After, anchored at range (0, 0).
                    if (PastePostions.AllowedPositions.Contains(CoePastePosition.OnElement))
                    {
                        pasteLocation.Position = CoePastePosition.OnElement;
                        pasteLocation.DropTargetVisualisationAnchor = null;
                    }
                    else
                    {
                        pasteLocation.Position = CoePastePosition.After;
                        pasteLocation.DropTargetVisualisationAnchor = new CrRange(0, 0);
                    }

                    pasteLocation.Location = CoePasteLocation.Anywhere;
                    pasteLocation.DropTarget = iPasteInfo.DropTarget;

                    pasteLocations.Dictionary.Add(CoePasteLocation.Anywhere, pasteLocation);
                }

            }

            return pasteLocations;

        }

        /// <summary>
        /// The copy gets the same key and the same model object reference, so the model itself is
        /// shared, not duplicated.
        /// </summary>
        public ICoSelectable Clone()
        {
            var cloned = new EaInSheetCmdContextView();
            cloned.mKey = this.mKey;
            cloned.mModelObject = this.mModelObject;
            return cloned;
        }
    }
}
