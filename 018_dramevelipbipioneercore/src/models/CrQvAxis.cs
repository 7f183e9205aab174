/*
 * Wraps a query-view axis (rows, columns or free) as a model object that accepts pasted
 * characteristics, members, attributes, hierarchies and value presentations, and that reorders,
 * swaps and sorts the characteristics on it. Setting BicsObject binds the wrapper to an internal
 * axis and subscribes it to state-change events, which onEvent turns into a dependents-update flag
 * on the owning CrQueryView. PasteAllowed decides where a clipboard selection may land. Paste
 * re-checks that decision, snapshots the query view state into the undo buffer and then hands each
 * selected object to a type-specific helper. Undo and Redo swap compressed query view state
 * buffers and replay the dimension sync helper held by the instance. The break-hierarchy and
 * measure-sorting setters walk the axis characteristics in order, skip structures, and hide
 * results for characteristics after the first position.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.core.sorting;
using dramevel.ip.bi.pioneer.core.models.sorting;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;

namespace dramevel.ip.bi.pioneer.core.models
{
    [Serializable]
    public class CrQvAxis : CrBicsBase, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.pioneer.common.utils.ICoSyncUndoRedoHelperRetriever
    {
        /// <summary>
        /// Owning query view wrapper. RefKey, GetOtherDrillAxis, GetDimensions, the sorting members
        /// and onEvent all dereference it, so it must be set through CrQueryView before any of them
        /// is used.
        /// </summary>
        private CrQueryView mMaQueryView = null;
        /// <summary>
        /// Dimension sync snapshot that Paste captures the first time it dispatches an object while
        /// the field is null, and that Undo and Redo replay. It is marked NonSerialized, so it is
        /// null again after the object is deserialized.
        /// </summary>
        [NonSerialized]
        private CrDimensionSyncStateUndoRedoHelper mCrDimensionSyncStateUndoRedoHelper = null;

        /// <summary>
        /// Defines the possible axis enums
        /// </summary>
        public enum AxisEnum
        {
            FREE,
            ROWS,
            COLUMNS
        };

        public AxisEnum Enum
        {
            get
            {
                // Any axis name other than COLUMNS or ROWS, FREE included, falls through to
                // AxisEnum.FREE. This reads Axis, so it fails when no axis object is bound.
                if (Axis.getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS))
                {
                    return AxisEnum.COLUMNS;
                }
                if (Axis.getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS))
                {
                    return AxisEnum.ROWS;
                }
                return AxisEnum.FREE;
            }
        }

        /// <summary>
        /// Typed view of BicsObject. The explicit cast throws InvalidCastException if the base
        /// object is not an IQvAxis, and it yields null when nothing is bound.
        /// </summary>
        public IQvAxis Axis
        {
            get
            {
                return (IQvAxis)BicsObject;
            }
        }

        public override object BicsObject
        {
            get
            {
                return base.BicsObject;
            }
            set
            {
                // Only IQvAxisInternal values are accepted. Any other value, null included, leaves
                // the current object and its listener registration unchanged.
                IQvAxisInternal axisInt = value as IQvAxisInternal;
                if (axisInt != null)
                {
                    // The old axis is unsubscribed before it is replaced, so it stops delivering
                    // STATE_CHANGED events to this wrapper.
                    if (base.BicsObject != null)
                    {
                        this.UnRegister();
                    }

                    base.BicsObject = value;
                    // This registration is what routes STATE_CHANGED notifications from the new
                    // axis into onEvent.
                    axisInt.registerEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
                }
            }
        }

        /// <summary>
        /// Returns dataProvider refkey + qvAxis name
        /// </summary>
        public override string RefKey
        {
            get
            {
                // Example: a query view RefKey "DP_1" and an axis name "ROWS" give "DP_1&&ROWS".
                // This throws if CrQueryView has not been set.
                return mMaQueryView.RefKey + "&&" + Axis.getName();
            }
        }

        public CrQueryView CrQueryView
        {
            get
            {
                return mMaQueryView;
            }
            set
            {
                mMaQueryView = value;
            }
        }

        /// <summary>
        /// Detaches this listener from the bound axis. It does nothing when no object is bound or
        /// the bound object is not an internal axis.
        /// </summary>
        private void UnRegister()
        {
            if (BicsObject != null)
            {
                IQvAxisInternal axisInt = Axis as IQvAxisInternal;
                if (axisInt != null)
                {
                    axisInt.unregisterEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
                    BicsObject = null;
                }
            }
        }

        /// <summary>
        /// Computes the paste positions for a selection dropped on this axis, and an empty
        /// AllowedPositions means the paste is refused. Only selectables from the same data
        /// provider are inspected, and most branches break out of the loop, so the first recognised
        /// selectable usually decides the outcome. As a side effect it may set
        /// iPasteInfo.DropTarget to the matching characteristic wrapper.
        /// </summary>
        public override CoPastePositions PasteAllowed(CoPasteInfo iPasteInfo)
        {
            CoPastePositions result = new CoPastePositions();

            // Set when a member or values node belongs to a dimension-synchronisation dependent
            // characteristic. It persists across loop iterations and makes the member branch
            // refuse later members.
            bool lDependentMember = false;
            // When the target view is a rows axis whose data provider contains dependents, nothing
            // is allowed, whatever the source.
            if (iPasteInfo != null && iPasteInfo.TargetContext != null)
            {
                CoCommandContext lContext = iPasteInfo.TargetContext;
                if (lContext.FirstView != null && lContext.FirstView.ModelObject is CrQvAxis)
                {
                    bool lDependentTarget = false;
                    // The data provider is resolved from the target view's model object. If none
                    // is found, the dependent flag stays false and the rows check cannot block.
                    ICrDataProvider lDp = CrTypes.Instance.TryGetDataProvider(lContext.FirstView.ModelObject);
                    if (lDp != null)
                    {
                        lDependentTarget = lDp.DataProviderContainsDependent;
                    }
                    Axis lTargetAxis = (lContext.FirstView.ModelObject as CrQvAxis).Axis.getAxisName();
                    if (lTargetAxis != null && lTargetAxis.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS) && lDependentTarget)
                    {
                        return result;
                    }
                }
            }

            if (iPasteInfo != null && iPasteInfo.SourceContext != null && iPasteInfo.SourceContext.Views != null)
            {
                foreach (ICoSelectable lSelectable in iPasteInfo.SourceContext.Views)
                {
                    // Selectables from another data provider are skipped, and the loop moves on to
                    // the next one.
                    if (CrDataProvider.IsOfSameDataProvider(this, lSelectable.ModelObject))
                    {
                        // Attribute source: it is allowed when its characteristic sits in the free
                        // area, or when that characteristic is already on this axis, in which case
                        // the drop target becomes the characteristic's wrapper.
                        CrQvAttribute lCrQvAttribute = CrTypes.Instance.TryGetCrQvAttribute(lSelectable.ModelObject);
                        if (lCrQvAttribute != null)
                        {
                            IAttribute lAttribute = null;
                            IQvCharacteristic lChar = null;

                            lAttribute = lCrQvAttribute.Attribute;
                            if (lAttribute == null)
                            {
                                break;
                            }
                            lChar = (IQvCharacteristic)lAttribute.getBaseContainer();
                            if (lChar == null)
                            {
                                break;
                            }
                            // An attribute whose characteristic is still in the free area can be
                            // dropped on the element of this axis, whatever its type.
                            if (lChar.getAxis().getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
                            {
                                result.AllowedPositions.Add(CoePastePosition.OnElement);
                                break;
                            }
                            dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList characteristics = Axis.getCharacteristics();
                            if (characteristics == null)
                            {
                                break;
                            }
                            // The restricted list is walked as a java.util.List. Each entry equal
                            // to the source characteristic sets DropTarget by name and adds
                            // OnElement. No match leaves the result empty.
                            java.util.Iterator iterator = ((java.util.List)characteristics).iterator();
                            if (iterator == null)
                            {
                                break;
                            }
                            while (iterator.hasNext())
                            {
                                IQvCharacteristic lMaChar = (IQvCharacteristic)iterator.next();

                                if (lMaChar.Equals(lChar))
                                {
                                    iPasteInfo.DropTarget = (ICoModelPasteable)CrQueryView.GetCharacteristic(lMaChar.getName());
                                    result.AllowedPositions.Add(CoePastePosition.OnElement);
                                }
                            }
                            break;
                        }
                        else
                        {
                            // Member source: it is refused for dependent characteristics and is
                            // otherwise handled like an attribute. The exception is a structure
                            // with an assigned hierarchy already on this axis, which clears all
                            // positions.
                            CrQvCharacteristicMember lCrQvCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(lSelectable.ModelObject);
                            if (lCrQvCharacteristicMember != null)
                            {
                                if (lCrQvCharacteristicMember.CrCharacteristic.IsDimensionSynchronizationDependent)
                                {
                                    lDependentMember = true;
                                }
                                IQvCharacteristic lChar = null;
                                ICharacteristicMember lMember = null;
                                lMember = lCrQvCharacteristicMember.CharacteristicMember;
                                // Once lDependentMember is set, this branch refuses the member
                                // even when the member itself is present.
                                if (lMember == null || lDependentMember)
                                {
                                    break;
                                }
                                lChar = (IQvCharacteristic)lMember.getCharacteristic();
                                if (lChar == null)
                                {
                                    break;
                                }
                                // A member whose characteristic is in the free area is allowed on
                                // the element regardless of this axis type.
                                if (lChar.getAxis().getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
                                {
                                    if ((lChar is IQvStructure) && !lChar.isHierarchyAssigned() && iPasteInfo.SourceContext.Views.Count == 1)
                                    {
                                        result.AllowedPositions.Add(CoePastePosition.OnElement);
                                    }
                                    result.AllowedPositions.Add(CoePastePosition.OnElement);
                                    break;
                                }
                                // Otherwise the member's characteristic must already be on this
                                // axis to be accepted.
                                dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList characteristics = Axis.getCharacteristics();
                                if (characteristics == null)
                                {
                                    break;
                                }
                                java.util.Iterator iterator = ((java.util.List)characteristics).iterator();
                                if (iterator == null)
                                {
                                    break;
                                }
                                while (iterator.hasNext())
                                {
                                    IQvCharacteristic lMaChar = (IQvCharacteristic)iterator.next();
                                    if (lMaChar.Equals(lChar))
                                    {
                                        iPasteInfo.DropTarget = (ICoModelPasteable)CrQueryView.GetCharacteristic(lMaChar.getName());
                                        result.AllowedPositions.Add(CoePastePosition.OnElement);
                                        // Clearing also removes any positions added earlier in
                                        // this call, so a matched hierarchical structure ends up
                                        // refusing the paste.
                                        if ((lChar is IQvStructure) && lChar.isHierarchyAssigned())
                                        {
                                            result.AllowedPositions.Clear();
                                        }
                                    }
                                }
                                break;
                            }
                            else
                            {
                                // Hierarchy source from metadata: it is accepted only if its
                                // characteristic is not dimension-synchronisation dependent, and
                                // only if the matching query view characteristic exists and sits
                                // either in the free area or on this same axis.
                                CrMdHierarchy lCrMdHierarchy = null;
                                if (lSelectable.ModelObject is CrMdHierarchy)
                                {
                                    lCrMdHierarchy = (CrMdHierarchy)lSelectable.ModelObject;
                                    IMdHierarchy lMdHierarchy = null;
                                    IMdCharacteristic lMdChar = null;
                                    IQvCharacteristic lChar = null;
                                    IQvAxis lAxis = null;
                                    IQueryView lQueryView = null;

                                    lMdHierarchy = lCrMdHierarchy.MdHierarchy;
                                    if (lMdHierarchy == null)
                                    {
                                        break;
                                    }
                                    lMdChar = lMdHierarchy.getMdCharacteristic();
                                    if (lMdChar == null || lCrMdHierarchy.CrCharacteristic.IsDimensionSynchronizationDependent)
                                    {
                                        break;
                                    }
                                    lAxis = Axis;
                                    if (lAxis == null)
                                    {
                                        break;
                                    }
                                    lQueryView = lAxis.getQueryView();
                                    if (lQueryView == null)
                                    {
                                        break;
                                    }
                                    // The metadata characteristic name is used to find the query
                                    // view characteristic. A hierarchy whose characteristic is not
                                    // in this query view is therefore refused.
                                    lChar = lQueryView.getCharacteristic(lMdChar.getName());
                                    if (lChar == null || (lChar.getAxis().getAxisName() != dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE && lChar.getAxis().getAxisName() != Axis.getAxisName()))
                                    {
                                        break;
                                    }

                                    result.AllowedPositions.Add(CoePastePosition.OnElement);
                                    // Unlike the attribute and member branches, this branch also
                                    // sets DefaultPosition.
                                    result.DefaultPosition = CoePastePosition.OnElement;
                                    break;
                                }
                                else
                                {
                                    // Characteristic source: a values node of a dependent
                                    // characteristic sets lDependentMember and does not break, so
                                    // the loop continues with the next selectable.
                                    CrQvCharacteristic lCrQvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(lSelectable.ModelObject);
                                    if (lCrQvCharacteristic != null)
                                    {
                                        if (lSelectable.ModelObject is CrQvCharacteristicValues && lCrQvCharacteristic.IsDimensionSynchronizationDependent)
                                        {
                                            lDependentMember = true;
                                        }
                                        if (!lDependentMember)
                                        {
                                            IQvCharacteristic lCharacteristic = null;
                                            lCharacteristic = lCrQvCharacteristic.Characteristic;
                                            if (lCharacteristic == null)
                                            {
                                                break;
                                            }
                                            // A characteristic moving from the free area to the
                                            // free axis is refused. Moving from the free area to
                                            // rows or columns is allowed.
                                            if (lCharacteristic.getAxis().getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
                                            {
                                                if (Axis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
                                                {
                                                    break;
                                                }
                                                result.AllowedPositions.Add(CoePastePosition.OnElement);
                                                result.DefaultPosition = CoePastePosition.OnElement;
                                                break;
                                            }
                                            else if (Axis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE && CrQvCharacteristic.checkRemoveDrilldownAllowed(lCharacteristic) == false)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                result.AllowedPositions.Add(CoePastePosition.OnElement);
                                                result.DefaultPosition = CoePastePosition.OnElement;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // AllowedPositions is empty when nothing matched, or when the source context or its
            // views were null.
            return result;
        }

        /// <summary>
        /// Re-runs PasteAllowed, so a position that is no longer allowed returns false without
        /// touching the query view. The state is captured before any change. Every selectable is
        /// then dispatched, this time without the same-data-provider check, and the return value
        /// reflects the last one handled.
        /// </summary>
        public override bool Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition, ref string iUndoBuffer)
        {
            if (!PasteAllowed(iPasteInfo).AllowedPositions.Contains(iPastePosition))
            {
                return false;
            }

            bool lResult = false;
            if (iPasteInfo != null && iPasteInfo.SourceContext != null && iPasteInfo.SourceContext.Views != null)
            {
                if (Axis != null)
                {
                    IQueryView lQueryView = Axis.getQueryView();
                    if (lQueryView != null)
                    {
                        // The compressed state captured here becomes the undo buffer that Undo
                        // later decompresses and applies.
                        iUndoBuffer = CrUndoQueryViewStateChange.CaptureState(lQueryView, true);
                    }
                }
                foreach (ICoSelectable lSelectable in iPasteInfo.SourceContext.Views)
                {
                    CrQvAttribute lCrQvAttribute = CrTypes.Instance.TryGetCrQvAttribute(lSelectable.ModelObject);
                    if (lCrQvAttribute != null)
                    {
                        lResult = PasteAttribute(lCrQvAttribute);
                        // The sync snapshot is taken only while the field is null. Within one
                        // Paste only the first dispatched object's characteristic is recorded, and
                        // a helper left over from an earlier paste is kept.
                        if (mCrDimensionSyncStateUndoRedoHelper == null)
                        {
                            mCrDimensionSyncStateUndoRedoHelper = CrQvCharacteristic.CaptureDimensionSyncState(lCrQvAttribute.CrQvCharacteristic);
                        }
                    }
                    else
                    {
                        CrQvCharacteristicMember lCrQvCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(lSelectable.ModelObject);
                        if (lCrQvCharacteristicMember != null)
                        {
                            lResult = PasteMember(lCrQvCharacteristicMember);
                            if (mCrDimensionSyncStateUndoRedoHelper == null)
                            {
                                mCrDimensionSyncStateUndoRedoHelper = CrQvCharacteristic.CaptureDimensionSyncState(lCrQvCharacteristicMember.CrCharacteristic);
                            }
                        }
                        else
                        {
                            // Hierarchies and values nodes are tested by type before the generic
                            // characteristic lookup, so they get their specialised paste.
                            if (lSelectable.ModelObject is CrMdHierarchy)
                            {
                                CrMdHierarchy lCrMdHierarchy = lSelectable.ModelObject as CrMdHierarchy;
                                lResult = PasteHierarchy(lCrMdHierarchy);
                                if (mCrDimensionSyncStateUndoRedoHelper == null)
                                {
                                    mCrDimensionSyncStateUndoRedoHelper = CrQvCharacteristic.CaptureDimensionSyncState(lCrMdHierarchy.CrCharacteristic);
                                }
                            }
                            else if (lSelectable.ModelObject is CrQvCharacteristicValues)
                            {
                                CrQvCharacteristicValues lCrQvCharacteristicValues = lSelectable.ModelObject as CrQvCharacteristicValues;
                                lResult = PasteFlatPresentation(lCrQvCharacteristicValues);
                                if (mCrDimensionSyncStateUndoRedoHelper == null)
                                {
                                    mCrDimensionSyncStateUndoRedoHelper = CrQvCharacteristic.CaptureDimensionSyncState(lCrQvCharacteristicValues.Characteristic);
                                }
                            }
                            else if (lSelectable.ModelObject is CrQvCharacteristicAttributes)
                            {
                                // Attributes node: the characteristic is added first, and its
                                // attributes are pasted only if that step succeeded.
                                CrQvCharacteristicAttributes lCrQvCharacteristicAttributes
                                    = lSelectable.ModelObject as CrQvCharacteristicAttributes;

                                lResult = PasteCharacteristic(lCrQvCharacteristicAttributes.Characteristic);
                                if (mCrDimensionSyncStateUndoRedoHelper == null)
                                {
                                    mCrDimensionSyncStateUndoRedoHelper = CrQvCharacteristic.CaptureDimensionSyncState(lCrQvCharacteristicAttributes.Characteristic);
                                }
                                if (lResult == true)
                                {
                                    lResult = CrQvCharacteristic.PasteAttributes((CrQvCharacteristicAttributes)lSelectable.ModelObject);
                                }
                            }
                            else
                            {
                                CrQvCharacteristic lCrQvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(lSelectable.ModelObject);
                                if (lCrQvCharacteristic != null)
                                {
                                    lResult = PasteCharacteristic(lCrQvCharacteristic);
                                    if (mCrDimensionSyncStateUndoRedoHelper == null)
                                    {
                                        mCrDimensionSyncStateUndoRedoHelper = CrQvCharacteristic.CaptureDimensionSyncState(lCrQvCharacteristic);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return lResult;
        }

        /// <summary>
        /// Appends the wrapped characteristic to this axis. It returns false only when the wrapper
        /// or its underlying characteristic is null.
        /// </summary>
        private bool PasteCharacteristic(CrQvCharacteristic iCharacteristic)
        {
            if (iCharacteristic == null)
            {
                return false;
            }
            IQvCharacteristic lMaCharacteristic = iCharacteristic.Characteristic;
            if (lMaCharacteristic == null)
            {
                return false;
            }
            Axis.getCharacteristics().add(lMaCharacteristic);
            return true;
        }

        /// <summary>
        /// Adds the characteristic to this axis, then lets the characteristic wrapper apply the
        /// values presentation. The return value is the result of that second step, even though the
        /// characteristic has already been added.
        /// </summary>
        private bool PasteFlatPresentation(CrQvCharacteristicValues iFlatPresentation)
        {
            if (iFlatPresentation == null)
            {
                return false;
            }
            CrQvCharacteristic lCrChar = iFlatPresentation.Characteristic;
            if (lCrChar == null)
            {
                return false;
            }
            Axis.getCharacteristics().add(lCrChar.Characteristic);
            return lCrChar.ApplyFlatPresentation(iFlatPresentation);
        }

        /// <summary>
        /// Resolves the query view characteristic through the metadata hierarchy's characteristic
        /// name, assigns the hierarchy, and only then moves the characteristic onto this axis. Any
        /// missing link, or a failed SetHierarchy, returns false and leaves the axis untouched.
        /// </summary>
        private bool PasteHierarchy(CrMdHierarchy iHierarchy)
        {
            if (iHierarchy == null)
            {
                return false;
            }
            IMdHierarchy lMdHierarchy = iHierarchy.MdHierarchy;
            if (lMdHierarchy == null)
            {
                return false;
            }
            IMdCharacteristic lMdChar = lMdHierarchy.getMdCharacteristic();
            if (lMdChar == null)
            {
                return false;
            }
            IQvAxis lAxis = Axis;
            if (lAxis == null)
            {
                return false;
            }
            IQueryView lQueryView = lAxis.getQueryView();
            if (lQueryView == null)
            {
                return false;
            }
            IQvCharacteristic lChar = lQueryView.getCharacteristic(lMdChar.getName());
            if (lChar == null)
            {
                return false;
            }
            // A fresh configuration object supplies the ShowAllHierarchies setting passed to
            // SetHierarchy.
            NavPaneConfiguration config = new NavPaneConfiguration();
            CrQvCharacteristic lCrChar = iHierarchy.CrCharacteristic;
            bool lDependent = false;
            // Dependent status comes from the wrapper. Without a wrapper, the hierarchy is set as
            // non-dependent.
            if (lCrChar != null) { lDependent = lCrChar.IsDimensionSynchronizationDependent; }
            if (CrQvCharacteristic.SetHierarchy(lChar, lMdHierarchy, lDependent, config.ShowAllHierarchies.Value, true, true))
            {
                lAxis.getCharacteristics().add(lChar);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the member to its characteristic's selection state and puts that characteristic on
        /// this axis. It is refused when the characteristic lacks selection-state support, or when
        /// the member is not a query view member or is a result member.
        /// </summary>
        private bool PasteMember(CrQvCharacteristicMember iMember)
        {
            if (iMember == null)
            {
                return false;
            }
            ICharacteristicMember lMember = iMember.CharacteristicMember;
            if (lMember == null)
            {
                return false;
            }
            ICharacteristic lChar = lMember.getCharacteristic();
            if (lChar == null)
            {
                return false;
            }
            if (!lChar.supportsSelectionState())
            {
                return false;
            }
            if (!this.IsMemberPasteAllowed(lMember as IQvCharacteristicMember))
            {
                return false;
            }

            IComponentList list = lChar.getSelectionState();

            // The member is added when the selection's input string is empty or does not yet
            // contain it. A non-empty selection that already holds the member is left as it is.
            if (string.IsNullOrEmpty(list.getInputString()) || !list.containsMember(lMember))
            {
                list.addMember(lMember);
            }
            Axis.getCharacteristics().add(lChar);
            // These custom parameters mark both the characteristic node and its values node as
            // expanded for navigation.
            CrUtils.SetCustomParameter(lChar, "dramevel.ip.bi.bics.office.navigation", "expanded");
            CrUtils.SetCustomParameter(lChar, "dramevel.ip.bi.bics.office.navigation.values", "expanded");
            return true;
        }

        /// <summary>
        /// Rejects null, which covers members that failed the cast to IQvCharacteristicMember in
        /// PasteMember, as well as members of type RESULT.
        /// </summary>
        private bool IsMemberPasteAllowed(IQvCharacteristicMember iMember)
        {
            if (iMember == null)
            {
                return false;
            }
            if (dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT.Equals(
                iMember.getType()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the attribute to its characteristic's result set attributes, places that
        /// characteristic on this axis, and marks its node and attributes node as expanded. The
        /// base container is cast to both characteristic interfaces, so a container of another type
        /// throws InvalidCastException.
        /// </summary>
        private bool PasteAttribute(CrQvAttribute iAttribute)
        {
            if (iAttribute == null)
            {
                return false;
            }
            IAttribute lMaAttribute = iAttribute.Attribute;
            if (lMaAttribute == null)
            {
                return false;
            }
            ICharacteristic lMaChar = (ICharacteristic)lMaAttribute.getBaseContainer();
            if (lMaChar == null)
            {
                return false;
            }
            IModifiableList attributes = ((IQvCharacteristic)lMaChar).getResultSetAttributes();
            if (attributes == null)
            {
                return false;
            }
            attributes.add(lMaAttribute);
            Axis.getCharacteristics().add(lMaChar);
            CrUtils.SetCustomParameter(lMaChar, "dramevel.ip.bi.bics.office.navigation", "expanded");
            CrUtils.SetCustomParameter(lMaChar, "dramevel.ip.bi.bics.office.navigation.attributes", "expanded");

            return true;
        }

        /// <summary>
        /// Captures the current state as the redo buffer before applying the undo buffer, so that
        /// Redo can return to it. The buffer is decompressed and applied as XML. If no axis or
        /// query view is available, nothing changes and the method returns false.
        /// </summary>
        public override bool Undo(string iUndoBuffer, ref string iRedoBuffer)
        {
            bool lResult = false;
            if (Axis != null)
            {
                IQueryView lQueryView = Axis.getQueryView();
                if (lQueryView != null)
                {
                    iRedoBuffer = CrUndoQueryViewStateChange.CaptureState(lQueryView, true);
                    lQueryView.setStateByXml(CoCompressorUtil.Decompress(iUndoBuffer));
                    // The dimension sync helper is replayed after the query view state, and only
                    // if a paste captured one or the setter supplied it.
                    if (mCrDimensionSyncStateUndoRedoHelper != null)
                    {
                        mCrDimensionSyncStateUndoRedoHelper.Undo();
                    }
                    lResult = true;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Mirror image of Undo: it saves the current state as the new undo buffer, applies the
        /// decompressed redo buffer, and then redoes the dimension sync helper.
        /// </summary>
        public override bool Redo(ref string iUndoBuffer, string iRedoBuffer)
        {
            bool lResult = false;
            if (Axis != null)
            {
                IQueryView lQueryView = Axis.getQueryView();
                if (lQueryView != null)
                {
                    iUndoBuffer = CrUndoQueryViewStateChange.CaptureState(lQueryView, true);
                    lQueryView.setStateByXml(CoCompressorUtil.Decompress(iRedoBuffer));
                    if (mCrDimensionSyncStateUndoRedoHelper != null)
                    {
                        mCrDimensionSyncStateUndoRedoHelper.Redo();
                    }
                    lResult = true;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Appends each characteristic in list order. A null list or a null element throws.
        /// </summary>
        public void AddToAxis(List<CrQvCharacteristic> iListOfChars)
        {
            foreach (CrQvCharacteristic chr in iListOfChars)
                Axis.getCharacteristics().add(chr.Characteristic);
        }
        /// <summary>
        /// Appends one characteristic to the end of this axis. The wrapper must not be null.
        /// </summary>
        public void AddCharacteristicToAxis(CrQvCharacteristic iCharacteristic)
        {
            Axis.getCharacteristics().add(iCharacteristic.Characteristic);
        }

        /// <summary>
        /// returns the other Drillaxis (iRow->colAxis,...), only works for ROWS and COLUMNS queryviews
        /// </summary>
        /// <returns></returns>
        public CrQvAxis GetOtherDrillAxis()
        {
            // The other axis is looked up by name in the owning CrQueryView, so that wrapper must
            // be set for rows and columns axes.
            if (Axis.getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)) { return null; }
            else
            {
                return this.CrQueryView.GetAxis(this.Axis.getOtherDrillAxis().getAxisName());
            }
        }

        /// <summary>
        /// Are there hierarchies in the Axis for which break hierarchy is activated?
        /// </summary>
        public bool HasBreakHierarchy()
        {
            // The flag is overwritten for each non-structure characteristic that has a hierarchy,
            // so the result is the value of the last such characteristic on the axis. It is false
            // when there is none.
            bool breakHier = false;
            java.util.List chars = this.Axis.getCharacteristics();
            IQvCharacteristic charPers = null;

            for (int i = 0; i < chars.size(); i++)
            {
                charPers = (IQvCharacteristic)chars.get(i);
                if (!charPers.isStructure())
                {
                    if (charPers.isHierarchyAssigned())
                    {
                        breakHier = charPers.getHierarchy().hasBreakHierarchyForResultSetAccess();
                    }
                }
            }
            return breakHier;
        }

        /// <summary>
        /// Sets hierarchies in the Axis to a breakHierarchyMode
        /// </summary>
        public void SetBreakHierarchy(bool iBreakHierarchy)
        {
            // Switching break hierarchy on also switches node condensation off for each hierarchy.
            // When it is on, non-structure characteristics after position 0 get hidden results.
            // Turning it off does not restore their visibility.
            java.util.List chars = this.Axis.getCharacteristics();
            IQvCharacteristic charPers = null;
          
            for (int i = 0; i < chars.size(); i++)
            {

                charPers = (IQvCharacteristic)chars.get(i);
                if (!charPers.isStructure())
                {
                    if (charPers.isHierarchyAssigned())
                    {
                        IQvHierarchy hierPers = charPers.getHierarchy();
                        if (iBreakHierarchy && hierPers.getNodeCondensation())
                        {
                            hierPers.setNodeCondensation(false);
                        }
                        hierPers.setBreakHierarchyForResultSetAccess(iBreakHierarchy);
                    }
                    // Position 0 keeps its results visible. The index also counts structures, so a
                    // structure at position 0 makes the first real characteristic count as a later
                    // one.
                    if (i > 0)
                    {
                        if (iBreakHierarchy && charPers.getResultVisibility() != dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN)
                        {
                            charPers.setResultVisibility(dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Determines resultset sorting for this Axis
        /// </summary>
        public CrResultSortingSettings TryGetAxisSorting()
        {
            // Builds sorting settings only when the axis carries measure-based sorting that is
            // active across the axis. Otherwise it returns null.
            CrResultSortingSettings result = null;
            bool lHasSorting = false;
            bool lMeasureSortingFound = false;
            CrQvDataCell lSortingDataCell = null;
            dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction lSortingDirection = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING;

            java.util.List lChars = Axis.getCharacteristics();
            IQvSorting lSort = null;
            IQvCharacteristic lChar = null;
            // Only the first non-structure characteristic that supports result set sorting is
            // examined. The loop stops right after it, whether or not it sorts by a data cell.
            for (int i = 0; i < lChars.size(); i++)
            {
                lChar = (IQvCharacteristic)lChars.get(i);
                if (!lChar.isStructure() && lChar.supportsResultSetSorting())
                {
                    lHasSorting = true;
                    lSort = this.CrQueryView.GetCharacteristic(lChar).GetSorting();
                    // A data cell sort that also has a predefined member order is not treated as
                    // measure sorting.
                    if (lSort.getType().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE)
                        && lSort.getPredefinedMembersOrder().size() == 0)
                    {
                        lMeasureSortingFound = true;
                        IQvDataCell lDataCell = lSort.getDataCell();
                        lSortingDataCell = (CrQvDataCell)this.CrQueryView.GetBicsWrapper(lDataCell);
                        lSortingDirection = lSort.getDirection();
                    }
                }
                if (lHasSorting) { break; }
            }

            bool lGuiElementDisAble;
            // Measure sorting must also be active on every characteristic of the axis under the
            // current break-hierarchy state, which is read through HasBreakHierarchy.
            if (lMeasureSortingFound && this.IsMeasureSortingActive(lSortingDataCell, lSortingDirection, this.HasBreakHierarchy(),
                out lGuiElementDisAble))
            {
                result = new CrResultSortingSettings();
                result.SortingType.SortingType = CrSortingType.Constants.DATA_CELL_VALUE;
                result.SortingDirection.SortingDirection = CrSortingDirection.Create(lSortingDirection.getName());
                IQueryView lQueryView = this.CrQueryView.QueryView;
                // One structure member is filled per query view structure, up to two. A query view
                // without structures leaves both empty.
                if (lQueryView.countStructures() > 0)
                {
                    result.StructureMember0.CrBICSBaseValue =
                        this.CrQueryView.GetBicsWrapper(lSortingDataCell.DataCell.getStructureMember(0));
                }
                if (lQueryView.countStructures() > 1)
                {
                    result.StructureMember1.CrBICSBaseValue =
                        this.CrQueryView.GetBicsWrapper(lSortingDataCell.DataCell.getStructureMember(1));
                }
            }

            return result;
        }


        /// <summary>
        /// Determines if measurebased resultset sorting is active on the given data cell (and for given sorting direction ans break hierarchy setting)
        /// </summary>
        public bool IsMeasureSortingActive(CrQvDataCell iCrDataCell, dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction iSortingDirection, bool iBreakHierarchy, out bool lPossible)
        {
            // Returns true only if every non-structure characteristic reports the given sorting as
            // active and, with break hierarchy, every characteristic after position 0 has hidden
            // results. lPossible is false for an empty axis or one holding a single structure. In
            // those cases the method still returns true.
            bool lResult = true;
            lPossible = true;
            java.util.List lChars = Axis.getCharacteristics();
            IQvCharacteristic lChar = null;
            CrQvCharacteristic lCrQvChar = null;
            if (lChars.size() == 0)
            {
                lPossible = false;
            }
            else if (lChars.size() == 1
                && ((IQvCharacteristic)lChars.get(0)).isStructure())
            {
                lPossible = false;
            }
            else
            {
                for (int i = 0; i < lChars.size(); i++)
                {
                    lChar = (IQvCharacteristic)lChars.get(i);
                    if (!lChar.isStructure())
                    {
                        lCrQvChar = this.CrQueryView.GetCharacteristic(lChar);

                        // The first characteristic that fails the check ends the loop with false.
                        if (!lCrQvChar.IsMeasureSortingActive(iCrDataCell, iSortingDirection, iBreakHierarchy))
                        {
                            lResult = false;
                            break;
                        }
                        // With break hierarchy, visible results after position 0 mean the axis
                        // does not match what SetMeasureSorting would produce.
                        if (i > 0)
                        {
                            if (iBreakHierarchy && lCrQvChar.Characteristic.getResultVisibility() != dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN)
                            {
                                lResult = false;
                                break;
                            }
                        }
                    }
                }
            }
            return lResult;
        }

        /// <summary>
        /// Sets measureBased resultset sorting for this Axis
        /// </summary>
        public void SetMeasureSorting(CrQvDataCell iCrQvDataCell, dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction iDirection, bool iBreakHierarchy)
        {
            // Applies data cell sorting to each non-structure characteristic that does not already
            // have it, aligning its break-hierarchy mode and turning node condensation off when
            // breaking. With break hierarchy, results of characteristics after position 0 are
            // hidden even where sorting was already active.
            java.util.List chars = this.Axis.getCharacteristics();
            IQvCharacteristic charPers = null;
            IQvSorting resultSort = null;
            CrQvCharacteristic lCrQvChar = null;
            for (int i = 0; i < chars.size(); i++)
            {
                charPers = (IQvCharacteristic)chars.get(i);
                if (charPers.isStructure()) { continue; }
                lCrQvChar = this.CrQueryView.GetCharacteristic(charPers);
                resultSort = lCrQvChar.GetSorting();

                if (!lCrQvChar.IsMeasureSortingActive(iCrQvDataCell, iDirection, iBreakHierarchy))
                {
                    resultSort.setSortByDataCell(iCrQvDataCell.DataCell);
                    resultSort.setDirection(iDirection);

                    if (charPers.isHierarchyAssigned())
                    {
                        IQvHierarchy hierPers = charPers.getHierarchy();
                        // The hierarchy is only touched when its mode differs from the requested
                        // one, so unchanged hierarchies keep their node condensation.
                        if (hierPers.hasBreakHierarchyForResultSetAccess() != iBreakHierarchy)
                        {
                            if (iBreakHierarchy && hierPers.getNodeCondensation())
                            {
                                hierPers.setNodeCondensation(false);
                            }
                            hierPers.setBreakHierarchyForResultSetAccess(iBreakHierarchy);
                        }
                    }
                }
                if (i > 0)
                {
                    if (iBreakHierarchy && lCrQvChar.Characteristic.getResultVisibility() != Visibility.HIDDEN)
                    {
                        lCrQvChar.Characteristic.setResultVisibility(Visibility.HIDDEN);
                    }
                }
            }
        }

        /// <summary>
        /// Compact display is reported straight from the axis hierarchy flag.
        /// </summary>
        public bool IsCompactDisplayActive()
        {
            return Axis.isHierarchyActive();
        }

        /// <summary>
        /// Reads the extended characteristic collection and keeps only IQvCharacteristic entries,
        /// in the collection's order.
        /// </summary>
        public List<IQvCharacteristic> GetCharacteristics()
        {
            List<IQvCharacteristic> lChars = new List<IQvCharacteristic>();
            foreach (Object lObj in Axis.getCharacteristicsExt().toArray())
            {
                IQvCharacteristic lChar = lObj as IQvCharacteristic;
                if (lChar != null)
                {
                    lChars.Add(lChar);
                }
            }
            return lChars;
        }

        /// <summary>
        /// Maps each characteristic to its wrapper in the owning query view. Characteristics
        /// without a wrapper are dropped.
        /// </summary>
        public List<CrQvCharacteristic> GetDimensions()
        {
            List<CrQvCharacteristic> lResult = new List<CrQvCharacteristic>();
            foreach (IQvCharacteristic lChar in this.GetCharacteristics())
            {
                CrQvCharacteristic lCrChar = this.CrQueryView.GetCharacteristic(lChar);
                if (lCrChar != null) { lResult.Add(lCrChar); }
            }
            return lResult;
        }

        /// <summary>
        /// Inserts the source into the target's axis at the target's position, so the source may
        /// come from another axis. Inserting into the free axis adds a filter parameter for the
        /// source unless it is already filtered. Returns false when any object is null or the
        /// target has no axis.
        /// </summary>
        public bool InsertCharacteristicBefore(CrQvCharacteristic iSourceCharacteristic,
            CrQvCharacteristic iTargetCharacteristic)
        {
            bool lrResult = false;
            if (Axis != null && iSourceCharacteristic != null
                && iTargetCharacteristic != null)
            {
                IQvCharacteristic lSourceChar = iSourceCharacteristic.Characteristic;
                IQvCharacteristic lTargetChar = iTargetCharacteristic.Characteristic;
                if (lSourceChar != null && lTargetChar != null)
                {
                    IQvAxis lTargetAxis = lTargetChar.getAxis();
                    if (lTargetAxis != null)
                    {
                        IRestrictedModifiableList characteristics = lTargetAxis.getCharacteristics();
                        int index = lTargetChar.getIndex();
                        int sourceIndex = lSourceChar.getIndex();
                        int insertIndex = index;
                        // Example: a source at index 2 and a target at index 3 on the same axis
                        // give insert index 2. A source at 0 and a target at 3 keep insert index
                        // 3.
                        if (index == sourceIndex + 1 && lTargetAxis.getCharacteristics().contains(lSourceChar))
                        {
                            insertIndex = insertIndex - 1;
                        }
                        characteristics.add(insertIndex, lSourceChar);

                        lrResult = true;

                        if (lTargetAxis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE && CrCharacteristic.IsCharacteristicFiltered(lSourceChar) == false)
                        {
                            CrFilter.AddParameter(lSourceChar);
                        }
                    }
                }
            }
            return lrResult;
        }

        /// <summary>
        /// Works like InsertCharacteristicBefore, but inserts at the target's index plus one
        /// without adjusting for the source's current position. For example, a target at index 1
        /// gives index 2.
        /// </summary>
        public bool InsertCharacteristicAfter(CrQvCharacteristic iSourceCharacteristic,
            CrQvCharacteristic iTargetCharacteristic)
        {
            bool lrResult = false;

            if (Axis != null && iSourceCharacteristic != null
                && iTargetCharacteristic != null)
            {
                IQvCharacteristic lSourceChar = iSourceCharacteristic.Characteristic;
                IQvCharacteristic lTargetChar = iTargetCharacteristic.Characteristic;
                if (lSourceChar != null && lTargetChar != null)
                {
                    IQvAxis lTargetAxis = lTargetChar.getAxis();
                    if (lTargetAxis != null)
                    {
                        lTargetAxis.getCharacteristics().add(lTargetChar.getIndex() + 1, lSourceChar);

                        lrResult = true;

                        if (lTargetAxis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE && CrCharacteristic.IsCharacteristicFiltered(lSourceChar) == false)
                        {
                            CrFilter.AddParameter(lSourceChar);
                        }
                    }
                }
            }
            return lrResult;
        }

        /// <summary>
        /// Swaps the positions of two characteristics, either within one axis or across two axes.
        /// Returns false when either wrapper, either characteristic or either axis is missing.
        /// Otherwise it returns true after the swap.
        /// </summary>
        public bool ExchangeCharacteristics(CrQvCharacteristic iSourceCharacteristic,
            CrQvCharacteristic iTargetCharacteristic)
        {
            bool lrResult = false;
            IQvAxis lTargetAxis = null;
            IQvAxis lSourceAxis = null;
            IQvCharacteristic lTargetChar = null;
            IQvCharacteristic lSourceChar = null;
            int lSourceIndex = -1;
            int lTargetIndex = -1;


            if (iTargetCharacteristic != null)
            {
                lTargetChar = iTargetCharacteristic.Characteristic;
                if (lTargetChar != null)
                {
                    lTargetIndex = lTargetChar.getIndex();
                    lTargetAxis = lTargetChar.getAxis();
                    if (lTargetAxis != null && iSourceCharacteristic != null)
                    {
                        lSourceChar = iSourceCharacteristic.Characteristic;
                        if (lSourceChar != null)
                        {
                            lSourceIndex = lSourceChar.getIndex();
                            lSourceAxis = lSourceChar.getAxis();
                            if (lSourceAxis != null)
                            {
                                if (lSourceAxis.Equals(lTargetAxis))
                                {
                                    // Example: source 1 and target 3 add the source at 3 first,
                                    // then the target at 1. Source 3 and target 1 add the target
                                    // at 3 first, then the source at 1. The higher index is
                                    // written first in both orders.
                                    if (lSourceIndex < lTargetIndex)
                                    {
                                        // here we need exchange double add command, as the add to serial position IRestrictedModifiableList.add()an
                                        // is an insert i.e. adds all after the index and not just at this position
                                        lTargetAxis.getCharacteristics().add(lTargetIndex, lSourceChar);
                                    }

                                    lTargetAxis.getCharacteristics().add(lSourceIndex, lTargetChar);

                                    if (lSourceIndex >= lTargetIndex)
                                    {
                                        lTargetAxis.getCharacteristics().add(lTargetIndex, lSourceChar);
                                    }

                                }
                                else
                                {
                                    // Across axes, the source takes the target's index on the
                                    // target axis, and the target takes the source's index on the
                                    // source axis.
                                    lTargetAxis.getCharacteristics().add(lTargetIndex, lSourceChar);
                                    // A source moving into the free area always gets a filter
                                    // parameter here, without the already-filtered check that the
                                    // insert methods use.
                                    if (lTargetAxis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
                                    {
                                        CrFilter.AddParameter(lSourceChar);
                                    }
                                    lSourceAxis.getCharacteristics().add(lSourceIndex, lTargetChar);
                                    // The target, which now sits in the source's former place,
                                    // gets a filter parameter when the source was filtered, or
                                    // when the source's free axis listed the source in its
                                    // navigation filter parameters.
                                    bool filteringNeeded = false;
                                    if (CrCharacteristic.IsCharacteristicFiltered(lSourceChar))
                                    {
                                        filteringNeeded = true;
                                    }
                                    else
                                    {
                                        if (lSourceAxis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
                                        {
                                            IParameterList paraList = lSourceAxis.getCustomParameters("dramevel.ip.bi.bics.office.navigation.filter");

                                            if (paraList.existsAny("characteristic"))
                                            {
                                                // Indexed characteristic parameters may have gaps,
                                                // so every index up to the maximum is tested with
                                                // exists. Each value is a characteristic name,
                                                // resolved through the source's query view.
                                                for (int index = 0; index < paraList.getMaximumIndex("characteristic") + 1; index++)
                                                {
                                                    if (paraList.exists("characteristic", index))
                                                    {
                                                        IParameter iPara = paraList.getParameter("characteristic", index);
                                                        IQvCharacteristic char_name = lSourceChar.getQueryView().getCharacteristic(iPara.getValue());
                                                        if (lSourceChar.Equals(char_name))
                                                        {
                                                            filteringNeeded = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (filteringNeeded == true)
                                    {
                                        CrFilter.AddParameter(lTargetChar);
                                    }
                                }
                                lrResult = true;
                            }
                        }
                    }
                }
            }
            return lrResult;
        }

        #region IEventListener Members

        /// <summary>
        /// Base handling runs first. Any STATE_CHANGED event whose source is a ROWS axis, not
        /// necessarily this one, sets UpdateDependents on the owning query view, which therefore
        /// must be set.
        /// </summary>
        public override void onEvent(dramevel.ip.bi.@base.@event.IEvent iEvent)
        {
            base.onEvent(iEvent);
            IQvAxis lChangedAxis = iEvent.getSourceObject() as IQvAxis;
            if (lChangedAxis != null)
            {
                if (iEvent.getType().Equals(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED))
                {
                    if (lChangedAxis != null)
                    {
                        if (lChangedAxis.getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS))
                        {
                            this.CrQueryView.UpdateDependents = true;
                        }
                    }
                }
            }
        }

        #endregion

        #region ICoSyncUndoRedoHelperRetriever Members

        /// <summary>
        /// Exposes the helper that Paste captured or the setter supplied. It is null if neither
        /// happened.
        /// </summary>
        public ICoDimensionSyncStateUndoRedoHelper GetDimensionSyncStateUndoRedoHelper()
        {
            return this.mCrDimensionSyncStateUndoRedoHelper;
        }

        /// <summary>
        /// The cast requires a CrDimensionSyncStateUndoRedoHelper, and any other implementation
        /// throws InvalidCastException. Null is stored as null.
        /// </summary>
        public void SetDimensionSyncStateUndoRedoHelper(ICoDimensionSyncStateUndoRedoHelper dimensionSyncStateUndoRedoHelper)
        {
            mCrDimensionSyncStateUndoRedoHelper = (CrDimensionSyncStateUndoRedoHelper)dimensionSyncStateUndoRedoHelper;
        }

        #endregion
    }
}
