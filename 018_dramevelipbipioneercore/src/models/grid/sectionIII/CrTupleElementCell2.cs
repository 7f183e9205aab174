/*
 * Grid header cell for one tuple element on a row or column axis. It links the cell to its query
 * view characteristic and member and acts as a drag-and-drop target. The CrQvCharacteristic and
 * CrQvCharacteristicMember wrappers are resolved lazily from the raw Characteristic and
 * CharacteristicMember and cached, and both paste methods go through them. GetPasteLocations
 * offers member-level drop positions first, falls back to characteristic-level ones when none
 * remain, and then truncates the visualisation. Paste captures an undo state and hands the drop to
 * the target member or to the ad hoc hierarchy paste.
 */
#region

using System;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.utils;
using java.lang;

#endregion

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{
    [Serializable]
    public class CrTupleElementCell2 : CrHeaderCell2, ICrTupleElementCell
    {
        /// <summary>
        /// Each cache is filled on the first read of the matching property and cleared by assigning
        /// to that property.
        /// </summary>
        protected CrQvCharacteristicMember mCrQvCharacteristicMember;
        protected CrQvCharacteristic mCrQvCharacteristic;

        protected CrTupleElementCell2(ICrGrid iGrid, CrGridCellType iType) : base(iGrid, iType)
        {
        }

        /// <summary>
        /// Creates a plain header tuple element cell. Fill cells come from
        /// CreateEmptyTupleElementCell instead, as a CrTupleElementFillCell flagged IsFillCell.
        /// </summary>
        public static ICrTupleElementCell createTupleElementCell(CrGrid2 iGrid)
        {
            return new CrTupleElementCell2(iGrid, CrGridCellType.HEADER);
        }

        public static ICrTupleElementCell CreateEmptyTupleElementCell(ICrGrid iGrid)
        {
            CrTupleElementFillCell lCell = new CrTupleElementFillCell(iGrid, CrGridCellType.HEADER);
            lCell.IsFillCell = true;
            return lCell;
        }

        public override void reset()
        {
            base.reset();
        }

        public override string GetDebugString()
        {
            return base.GetDebugString();
        }

        public CrQvCharacteristicMember CrQvCharacteristicMember
        {
            get
            {
                // Resolved once from CharacteristicMember and cached. While CharacteristicMember
                // is null it returns null and tries again on the next read.
                if (mCrQvCharacteristicMember == null && this.CharacteristicMember != null)
                {
                    mCrQvCharacteristicMember = CrQvCharacteristic.GetMember(this.CharacteristicMember);
                }
                return mCrQvCharacteristicMember;
            }
            // Assigning any value, even a non-null one, only clears the cache, so the next read
            // resolves it again from CharacteristicMember.
            set { mCrQvCharacteristicMember = null; }
        }

        public virtual CrQvCharacteristic CrQvCharacteristic
        {
            get
            {
                // Looks the characteristic up by name in the data provider's query view. A null
                // result is not cached, so the lookup repeats on later reads until one succeeds.
                if (mCrQvCharacteristic == null && this.Characteristic != null)
                {
                    // Search in Query View
                    mCrQvCharacteristic = Grid.ModelItem.DataProvider.CrQueryView.GetCharacteristic(
                        ((IObject) this.Characteristic).getName());
                }
                return mCrQvCharacteristic;
            }
            set { mCrQvCharacteristic = null; }
        }

        public override string RefKey
        {
            // Delegates to the member wrapper, so the key is that of the resolved characteristic
            // member.
            get { return CrQvCharacteristicMember.RefKey; }
        }

        public override CoPasteLocations GetPasteLocations(CoPasteInfo iPasteInfo)
        {
           
            // Starts empty, so an attribute member source gets no drop locations at all, not even
            // characteristic-level ones.
            CoPasteLocations lPasteLocations = new CoPasteLocations();
            CoPastePositions lRootPastePositions = new CoPastePositions();
            CoPasteLocation lLocation = null;
            CrRange lTruncateRange = null;

            // Truncate profile drop target _only_ applies to tuple element axis sharing
            if (CrTypes.Instance.TryGetCrQvAttributeMember(iPasteInfo.SourceContext.FirstView.ModelObject) != null)
                return lPasteLocations;

            CrQvCharacteristicMember lCharacteristicMember = CrQvCharacteristicMember;
            if (lCharacteristicMember != null)
            {
                lRootPastePositions = lCharacteristicMember.PasteAllowed(iPasteInfo);
            }

            // Characteristics itself?
            if (lRootPastePositions.PastePossible)
            {
                // Only create locations for tuple element and "axis sharing to end" positions!
                // Do not support paste between characteristics!
                foreach (CoePastePosition cPosition in lRootPastePositions.AllowedPositions)
                {
                    lLocation = new CoPasteLocation();
                    lLocation.Position = cPosition;
                    // In a dependent grid the fixed columns are subtracted, so the anchor column
                    // counts from the first non-fixed column; grid column 5 with 2 fixed columns
                    // gives 3.
                    int starting_column = GridColumn;
                    // dependent grid has fixed columns might not only dimensions.
                    if (Grid.ModelItem.IsDependent)
                    {
                        starting_column -= ((ICrMatrix) Grid).getFixedColumnsCount();
                    }
                    lTruncateRange = new CrRange(starting_column, GridRow);
                    lLocation.DropTargetVisualisationAnchor = lTruncateRange;

                    if (IsHierarchyActive(lCharacteristicMember))
                        lLocation.DropTarget = this; //if hierarchy is active the real paste target is the dimension, not the member
                    else
                        lLocation.DropTarget = lCharacteristicMember;

                    //Check if the first tuple is filtered from the value help and update the visualization accordingly
                    if (TupleElement.getFirstTuple() !=null && !TupleElement.getFirstTuple().isDataEntryEnabled()
                        && TupleElement.getLastTuple() != null && !TupleElement.getLastTuple().isDataEntryEnabled())
                    {
                        // When both the first and the last tuple of the element have data entry
                        // disabled, the range is stretched from this tuple to cover them. On rows,
                        // with this tuple at axis index 4, the first at 2 and the last at 6, PY
                        // moves by -2 and QY by +2.
                        if (AxisName == Axis.ROWS)
                        {
                            lTruncateRange.PY = lTruncateRange.PY + TupleElement.getFirstTuple().getAxisIndex() - Tuple.getAxisIndex();
                            lTruncateRange.QY = lTruncateRange.QY + TupleElement.getLastTuple().getAxisIndex() - Tuple.getAxisIndex();
                        }
                        else
                        {
                            lTruncateRange.PX = lTruncateRange.PX + TupleElement.getFirstTuple().getAxisIndex() - Tuple.getAxisIndex();
                            lTruncateRange.QX = lTruncateRange.QX + TupleElement.getLastTuple().getAxisIndex() - Tuple.getAxisIndex();
                        }
                    }

                    // Rows fill the location horizontally and check removal against the row span.
                    // Columns fill vertically and check against the column span from the adjusted
                    // column. A position that CheckRemovePosition reports is skipped and not
                    // added.
                    if (AxisName == Axis.ROWS)
                    {
                        lLocation.FillLocationFromPositionHorizontal();
                        if (CheckRemovePosition(lRootPastePositions, cPosition, GridRow, lTruncateRange.PY,
                            lTruncateRange.QY))
                            continue;
                    }
                    else
                    {
                        lLocation.FillLocationFromPositionVertical();
                        if (CheckRemovePosition(lRootPastePositions, cPosition, starting_column, lTruncateRange.PX,
                            lTruncateRange.QX))
                            continue;
                    }
                    lPasteLocations.Dictionary.Add(lLocation.Location, lLocation);
                }
            }

            // When member-level positions yield nothing, characteristic-level positions are tried
            // instead. This happens only if the dragged object is not a characteristic member and
            // this cell resolves a characteristic.
            if (lPasteLocations.Dictionary.Count == 0)
            {
                // Attributes of characteristics itself?
                CrQvCharacteristicMember characteristicMember =
                    CrTypes.Instance.TryGetCrQvCharacteristicMember(iPasteInfo.SourceContext.FirstView.ModelObject);
                CrQvCharacteristic lCharacteristic = CrQvCharacteristic;
                if (characteristicMember == null && lCharacteristic != null)
                {
                    lRootPastePositions = lCharacteristic.PasteAllowed(iPasteInfo);
                    lPasteLocations = GetCharacteristicLocations(lRootPastePositions, lCharacteristic);
                }
            }

            // Truncation runs only on a non-empty result.
            if (lPasteLocations.Dictionary.Count > 0)
            {
                TruncateVisualisation(lPasteLocations);
            }
            
            return lPasteLocations;
        }

        /// <summary>
        /// False when there is no member; otherwise true if the member's characteristic has a
        /// hierarchy assigned.
        /// </summary>
        private static bool IsHierarchyActive(CrQvCharacteristicMember lQvCharacteristicMember)
        {
           return lQvCharacteristicMember != null && lQvCharacteristicMember.CrCharacteristic.Characteristic.isHierarchyAssigned();
        }

        /// <summary>
        /// The undo state is captured before any change, so iUndoBuffer is set even when nothing is
        /// pasted. Only a target that resolves to a wrapper of an IQvCharacteristicMember is
        /// handled. If its characteristic has a transient hierarchy, the ad hoc hierarchy paste is
        /// used; otherwise the member's own Paste runs and its result is returned. Every other path
        /// returns true.
        /// </summary>
        public override bool Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition, ref string iUndoBuffer)
        {
            iUndoBuffer = CrUndoQueryViewStateChange.CaptureState(CharacteristicMember, true);
           
            if (iPasteInfo != null && iPasteInfo.SourceContext != null && iPasteInfo.SourceContext.Views != null &&
                iPasteInfo.TargetContext != null && iPasteInfo.TargetContext.FirstView != null)
            {
                
                CrQvCharacteristicMember lCrQvCharacteristicMemberTarget = CrTypes.Instance.TryGetCrQvCharacteristicMember(
                    iPasteInfo.TargetContext.FirstView.ModelObject);
                
                //for this case we need to have the characteristic in order to set it in the new tuple generated by the paste command
                if (lCrQvCharacteristicMemberTarget != null && lCrQvCharacteristicMemberTarget.CharacteristicMember is IQvCharacteristicMember)
                {
                    IQvCharacteristic lQvDest = (IQvCharacteristic)lCrQvCharacteristicMemberTarget.CharacteristicMember.getCharacteristic();
                    
                    // if paste in adhoc hierarchy call new paste command specialized for adhoc hierarchy
                    if (lQvDest.isHierarchyAssigned() && lQvDest.getHierarchy().isTransient())
                    {
                        // The target tuple element is resolved from the same model object as the
                        // target member.
                        IRsAxisTupleElement lTgeDest = CrTypes.Instance.TryGetRsAxisTupleElement(iPasteInfo.TargetContext.FirstView.ModelObject);
                        CrPasteInAdhocHierarchies.Paste(iPasteInfo.SourceContext.Views, lTgeDest, iPastePosition);
                    }
                    else
                    {
                        return lCrQvCharacteristicMemberTarget.Paste(iPasteInfo, iPastePosition);
                    }
                }
                   
            }
     
            return true;
        }

        /// <summary>
        /// Falls back to ToString when no member wrapper resolves; GetText does the same with the
        /// member's text.
        /// </summary>
        virtual public string GetName()
        {
            string lName = ToString();
            if (this.CrQvCharacteristicMember != null)
            {
                lName = this.CrQvCharacteristicMember.GetName();
            }
            return lName;
        }

        virtual public string GetText()
        {
            string lText = ToString();
            if (this.CrQvCharacteristicMember != null)
            {
                lText = this.CrQvCharacteristicMember.GetText();
            }
            return lText;
        }
    }
}
