using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// The paste location.
    /// </summary>
    public class CoPasteLocation
    {
        /// <summary>
        /// The location.
        /// </summary>
        public CoePasteLocation Location
        {
            get { return mLocation; }
            set { mLocation = value; }
        }
        private CoePasteLocation mLocation;

        /// <summary>
        /// The paste target.
        /// </summary>
        public ICoModelPasteable DropTarget
        {
            get { return mDropTarget; }
            set { mDropTarget = value; }
        }
        private ICoModelPasteable mDropTarget;

        /// <summary>
        /// The position where to paste.
        /// </summary>
        public CoePastePosition Position
        {
            get { return mPosition; }
            set { mPosition = value; }
        }
        private CoePastePosition mPosition;

        /// <summary>
        /// The anchor of the visualisation of the drop target.
        /// E.g. DropAreas might have different sizes so that the drop target 
        /// visualisation is better visible when anchored at an other DropArea.
        /// </summary>
        public object DropTargetVisualisationAnchor
        {
            get { return mDropTargetVisualisationAnchor; }
            set { mDropTargetVisualisationAnchor = value; }
        }
        private object mDropTargetVisualisationAnchor;

        /// <summary>
        /// The location of the drop target visualisation. This may be different from the <see cref="Location"/>
        /// to position the drop target visualisation nicely in the anchor DropArea.
        /// </summary>
        public CoePasteLocation DropTargetVisualisationLocation
        {
            get { return mDropTargetVisualisationLocation; }
            set { mDropTargetVisualisationLocation = value; }
        }
        private CoePasteLocation mDropTargetVisualisationLocation;

        /// <summary>
        /// Fill the <see cref="Location"/> property from <see cref="Position"/> starting from vertical locations.
        /// </summary>
        public void FillLocationFromPositionVertical()
        {
            // Only Before, After and OnElement are mapped; any other position leaves Location
            // unchanged.
            switch (this.Position)
            {
                // Vertical mapping: Before goes to the left, After to the right, OnElement to the
                // center.
                case CoePastePosition.Before:
                    Location = CoePasteLocation.Left; break;
                case CoePastePosition.After:
                    Location = CoePasteLocation.Right; break;
                case CoePastePosition.OnElement:
                    Location = CoePasteLocation.Center; break;
            }
        }

        /// <summary>
        /// Fill the <see cref="Location"/> property from <see cref="Position"/> starting from horizontal locations.
        /// </summary>
        public void FillLocationFromPositionHorizontal()
        {
            switch (this.Position)
            {
                // Horizontal mapping: Before goes to the top, After to the bottom, OnElement to
                // the center.
                case CoePastePosition.Before:
                    Location = CoePasteLocation.Top; break;
                case CoePastePosition.After:
                    Location = CoePasteLocation.Bottom; break;
                case CoePastePosition.OnElement:
                    Location = CoePasteLocation.Center; break;
            }
        }
    }

    /// <summary>
    /// Collection of all paste locations for different drop areas.
    /// </summary>
    public class CoPasteLocations
    {
        /// <summary>
        /// The paste locations. The dictionary key is the location of the drop area. There is an entry for each drop area.
        /// </summary>
        public Dictionary<CoePasteLocation, CoPasteLocation> Dictionary
        {
            get { return mDictionary; }
            set { mDictionary = value; }
        }
        /// <summary>
        /// Keyed by drop-area location, so each area holds at most one entry and adding a second
        /// one for the same location is rejected.
        /// </summary>
        Dictionary<CoePasteLocation, CoPasteLocation> mDictionary = new Dictionary<CoePasteLocation, CoPasteLocation>();

        /// <summary>
        /// The drop area anchor, where the drop target visualisation will be drawn at. 
        /// <see cref="CoPasteLocation.DropTargetVisualisationLocation"/> might differ from the <see cref="CoPasteLocation.Location"/>
        /// in order to position the drop target visualisation nicely at the corresponding <see cref="CoPasteLocation.DropTargetVisualisationAnchor"/>.
        /// </summary>
        public object DropAreaAnchor
        {
            get { return mDropAreaAnchor; }
            set { mDropAreaAnchor = value; }
        }
        private object mDropAreaAnchor;
    }

    /// <summary>
    /// Contains the allowed paste positions. It also stores more information about things like the drop place of an element (which button was pressed during the drag and drop operation).
    /// </summary>
    public class CoPastePositions
    {
        /// <summary>
        /// The default 'drop' position.
        /// </summary>
        public CoePastePosition DefaultPosition
        {
            get { return mDefaultPosition; }
            set { mDefaultPosition = value; }
        }
        private CoePastePosition mDefaultPosition;

        /// <summary>
        /// The list with the allowed paste positions of the paste target.
        /// </summary>
        public List<CoePastePosition> AllowedPositions
        {
            get { return mAllowedPositions; }
            set { mAllowedPositions = value; }
        }
        private List<CoePastePosition> mAllowedPositions = new List<CoePastePosition>();

        /// <summary>
        /// Indicates whether the paste operation is possible in general at all (not a specific position).
        /// </summary>
        public bool PastePossible
        {
            get {
                // True when at least one position is allowed; DefaultPosition is not considered.
                // If AllowedPositions is set to null, this throws.
                if (mAllowedPositions.Count() > 0)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
