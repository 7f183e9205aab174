/*
 * Wraps a model object and a key as the view that command contexts carry for a chart. Permission
 * and paste questions are forwarded to the wrapped model: CommandAllowed lets the model set a
 * verdict, and PasteAllowed asks grid cells or EaEmpty objects for paste locations. Clone produces
 * a second view over the same model.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.pioneer.excel.views
{
    /// <summary>
    /// The <see cref="CoCommandContext.View">View object which is passed to
    /// all commands in their context.</see>
    /// </summary>
    [System.Serializable]
    public class EaChartCmdContextView
        : ICoPasteable, ICoSelectable
    {
        #region Member variables

        /// <summary>
        /// Excluded from serialization, so after deserialization this is null until reassigned,
        /// which makes CommandAllowed return false and PasteAllowed return an empty result.
        /// </summary>
        [System.NonSerialized]
        private ICoModel mModelObject;
        private string mKey;

        #endregion

        public string Key
        {
            get { return mKey; }
            set { mKey = value; }
        }

        public ICoModel ModelObject
        {
            get
            {
                return mModelObject;
            }
            set
            {
                mModelObject = value;
            }
        }

        #region ICoSelectable Member

        public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
        {
            // Starts at No so a missing model, or a model that leaves the ref value untouched,
            // denies the command.
            CoeCommandAllowed lAllowed = CoeCommandAllowed.No;

            if (mModelObject != null)
            {
                mModelObject.CommandAllowed(iCommand, iCommandContext, ref lAllowed);
            }

            // Only Yes yields true; every other enum value counts as denied.
            return (lAllowed == CoeCommandAllowed.Yes ? true : false);
        }

        #endregion ICoSelectable Member

        #region ICoPasteable Member

        /// <see cref="ICoPasteable.PasteAllowed(CoPasteInfo)"/>
        /// <remarks>This method returns that it is possible to paste the stored object on its own position only.
        /// So far there is no support for pasting objects onto other objects on the worksheet.</remarks>
        public CoPasteLocations PasteAllowed(CoPasteInfo iPasteInfo)
        {
            // Stays empty when the model is neither a grid cell nor EaEmpty, or when EaEmpty
            // reports no paste possible.
            CoPasteLocations lResult = new CoPasteLocations();

            if (mModelObject is ICrGridCell)
            {
                lResult = (mModelObject as ICrGridCell).GetPasteLocations(iPasteInfo);
            }
            else if (mModelObject is EaEmpty)
            {
                CoPastePositions lPastePositions = (mModelObject as EaEmpty).PasteAllowed(iPasteInfo);
                if (lPastePositions.PastePossible)
                {
                    CoPasteLocation lPasteLocation = new CoPasteLocation();
                    // Both branches use OnElement; they differ only in the anchor, which is null
                    // when OnElement is allowed and a CrRange(0, 0) otherwise.
                    if (lPastePositions.AllowedPositions.Contains(CoePastePosition.OnElement))
                    {
                        lPasteLocation.Position = CoePastePosition.OnElement;
                        lPasteLocation.DropTargetVisualisationAnchor = null;
                    }
                    else
                    {
                        lPasteLocation.Position = CoePastePosition.OnElement;
                        lPasteLocation.DropTargetVisualisationAnchor = new CrRange(0, 0);
                    }
                    lPasteLocation.Location = CoePasteLocation.Anywhere;
                    // lResult was just created, so this single Add cannot collide with an existing
                    // Anywhere key.
                    lResult.Dictionary.Add(CoePasteLocation.Anywhere, lPasteLocation);
                }
            }

            return lResult;
        }

        #endregion ICoPasteable Member

        /// <see cref="ICoSelectable.Clone"/>
        /// <remarks>The context is identical for a clone because commands behave the same.</remarks>
        public ICoSelectable Clone()
        {
            EaChartCmdContextView lResult = new EaChartCmdContextView();
            lResult.mKey = mKey;
            // The reference is shared, not copied, so both views forward to the same model
            // instance.
            lResult.mModelObject = mModelObject;
            return lResult;
        }
    }

}
