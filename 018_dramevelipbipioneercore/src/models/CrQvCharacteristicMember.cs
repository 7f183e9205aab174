/*
 * Models one member of a query-view characteristic and decides whether cut, copy and paste apply
 * to it, then carries out a paste by editing the characteristic's selection state and its
 * predefined member order. CommandAllowed gates the three commands. PasteAllowed turns the source
 * and target contexts into a set of allowed paste positions. The ref-buffer Paste checks that set,
 * captures the query-view state for undo and then calls the two-argument Paste, which reorders or
 * swaps members and can drop a replaced target through RemoveCharacteristicMember. Undo and Redo
 * swap compressed query-view XML states between the two buffers. The owning characteristic wrapper
 * held in mMaCharacteristic feeds RefKey, ResultVisibility and the paste checks.
 */
using System;
using java.util;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.properties;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.common.utils;
using Iterator = java.util.Iterator;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Pairs the wrapped characteristic member, inherited as CharacteristicMember, with the
    /// CrQvCharacteristic that owns it.
    /// </summary>
    [System.Serializable]
    public class CrQvCharacteristicMember : CrCharacteristicMember
    {
        /// <summary>
        /// Owning characteristic wrapper. It stays null until assigned through CrCharacteristic.
        /// ResultVisibility tolerates null, but RefKey reads it directly, so RefKey needs it to be
        /// set.
        /// </summary>
        protected CrQvCharacteristic mMaCharacteristic;

        /// <summary>
        /// Returns the visibility of result row 
        /// </summary>
        public CrPropertyVisibility ResultVisibility // $codepro.audit.disable propertyNamingConventions
        {
            get
            {
                // With no owner assigned there is no axis context, so the visibility is null
                // rather than a default value.
                if (mMaCharacteristic == null)
                {
                    return null;
                }
                else
                {
                    // The visibility belongs to the characteristic, so every member of one
                    // characteristic reports the same object.
                    return mMaCharacteristic.ResultVisibility;
                }
            }
        }

        /// <summary>
        /// Returns the unique ref key: "&lt;ref key of data provider&gt;&amp;&amp;&lt;ref key of characteristic&gt;&amp;&amp;&lt;ref key of characteristic member&gt;".
        /// Format example: "&lt;model@QRY/Q0_SDBW08&gt;&amp;&amp;&lt;all/query/0CHARACT&gt;&amp;&amp;[0CHARACT].[0A1000]". 
        /// </summary>
        public override string RefKey
        {
            // The owner's RefKey already carries the data-provider and characteristic parts. Only
            // the member name is appended after "&&", so two members of one characteristic differ
            // only in that last part.
            get { return this.mMaCharacteristic.RefKey + "&&" + CharacteristicMember.getName(); }
        }

        /// <summary>
        /// Returns or sets the CrQvCharacteristic of this member.
        /// </summary>
        public CrQvCharacteristic CrCharacteristic
        {
            get { return this.mMaCharacteristic; }
            // This setter is the only place in this class that assigns mMaCharacteristic.
            set { this.mMaCharacteristic = value; }
        }

        /// <summary>
        /// Handles only cut, copy and paste, and it only ever sets cResult to Yes. For any other
        /// command, and for each refused case, cResult keeps whatever value the caller passed in.
        /// It first refuses row-axis members of a provider that contains dependents, then allows
        /// members whose characteristic has no active hierarchy or has a transient one.
        /// </summary>
        public override void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext,
            ref CoeCommandAllowed cResult)
        {
            if (iCommand is CoCommandCut || iCommand is CoCommandCopy || iCommand is CoCommandPaste)
            {
                // This check reads the model of the context's first selected view, which may be a
                // different member from this instance.
                if (iCommandContext != null && iCommandContext.FirstView != null &&
                    iCommandContext.FirstView.ModelObject is CrQvCharacteristicMember)
                {
                    CrQvCharacteristicMember fmModel = null;
                    fmModel = (CrQvCharacteristicMember) iCommandContext.FirstView.ModelObject;
                    // fmModel.CrCharacteristic must be set here. The query-view characteristic it
                    // returns may be null, and then the row-axis check is skipped.
                    IQvCharacteristic fQvCharacteristic = fmModel.CrCharacteristic.Characteristic;
                    if (fQvCharacteristic != null)
                    {
                        bool fIsResetAllowed = false;
                        // When no provider is found, fIsResetAllowed stays false and the row-axis
                        // check below cannot refuse the command.
                        ICrDataProvider provider = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
                        if (provider != null)
                        {
                            fIsResetAllowed = provider.DataProviderContainsDependent;
                        }

                        // getAxis() is dereferenced directly, while the axis name may be null and
                        // is checked on the next line.
                        Axis fAxis = fQvCharacteristic.getAxis().getAxisName();

                        // Returning here leaves cResult untouched. For the default value passed
                        // in, that means no cut, copy or paste for a row-axis member of a provider
                        // that contains dependents.
                        if (fAxis != null && fAxis.Equals(Axis.ROWS) && (fIsResetAllowed))
                        {
                            return;
                        }
                    }
                }

                // From here on the decision uses this instance's own member rather than the
                // context's view.
                if (this.CharacteristicMember != null)
                {
                    // A null characteristic leaves cResult unchanged.
                    ICharacteristic charactristic = CharacteristicMember.getCharacteristic();
                    if (charactristic != null)
                    {
                        //SDK-17159 - No cut-copy-paste allowed for members from hierarchies
                        //SDK-17809
                        if ((!charactristic.isHierarchyAssigned() || !charactristic.getHierarchy().isActive()))
                        {
                            // Reached when no hierarchy is assigned or the assigned one is
                            // inactive. Short-circuit evaluation means getHierarchy() is only
                            // called when a hierarchy is assigned.
                            cResult = CoeCommandAllowed.Yes;
                        }
                        else
                        {
                            // An active hierarchy allows the commands only if it is transient.
                            // Members of an active, non-transient hierarchy keep the caller's
                            // cResult.
                            if (((IMdHierarchy)charactristic.getHierarchy()).isTransient())
                            {
                                cResult = CoeCommandAllowed.Yes;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the positions at which the source may be pasted onto the target. An empty
        /// AllowedPositions list means no paste. The target's provider state and axis can veto the
        /// paste; then source and target must come from the same provider and the same
        /// characteristic object, and the hierarchy situation selects the rule that fills the
        /// positions.
        /// </summary>
        public override CoPastePositions PasteAllowed(CoPasteInfo iPasteInfo)
        {
            // Each early return below hands back this object while it is still empty, which
            // callers read as a refusal.
            CoPastePositions positions = new CoPastePositions();
            if (iPasteInfo != null && iPasteInfo.TargetContext != null)
            {
                CoCommandContext targetContext = iPasteInfo.TargetContext;
                if (targetContext.FirstView != null)
                {
                    CrQvCharacteristicMember fmModel = CrTypes.Instance.TryGetCrQvCharacteristicMember(targetContext.FirstView.ModelObject);
                    if (fmModel != null)
                    {
                        var crFM = fmModel.CrCharacteristic;

                        // A characteristic that depends on dimension synchronization refuses every
                        // paste position.
                        if (crFM.IsDimensionSynchronizationDependent)
                        {
                            return positions;
                        }

                        IQvCharacteristic fQvCharacteristic = crFM.Characteristic;
                        if (fQvCharacteristic != null)
                        {
                            bool fIsResetAllowed = false;
                            ICrDataProvider provider = CrTypes.Instance.TryGetDataProvider(targetContext.FirstView.ModelObject);
                            if (provider != null)
                            {
                                fIsResetAllowed = provider.DataProviderContainsDependent;
                            }

                            Axis fAxis = fQvCharacteristic.getAxis().getAxisName();

                            // Same veto as in CommandAllowed: a target on the row axis of a
                            // provider that contains dependents gets no positions.
                            if (fAxis != null && fAxis.Equals(Axis.ROWS) && (fIsResetAllowed))
                            {
                                return positions;
                            }
                        }
                    }
                }
            }

            // Only the first source view and the first target view decide the positions. Further
            // selected source views are not examined here.
            if (iPasteInfo.SourceContext.Views.Count > 0)
            {
                ICoModel source = iPasteInfo.SourceContext.FirstView.ModelObject;
                ICoModel target = iPasteInfo.TargetContext.FirstView.ModelObject;
                CrQvCharacteristicMember tempSource = CrTypes.Instance.TryGetCrQvCharacteristicMember(source);
                CrQvCharacteristicMember tempTarget = CrTypes.Instance.TryGetCrQvCharacteristicMember(target);
                // Both models must resolve to query-view members of the same data provider,
                // otherwise no positions are added.
                if (tempSource != null && tempTarget != null && CrDataProvider.IsOfSameDataProvider(tempSource, tempTarget))
                {

                    ICharacteristicMember sourceMember = tempSource.CharacteristicMember;
                    ICharacteristicMember targetMember = tempTarget.CharacteristicMember;
                    IQvCharacteristic sourceCharacteristic = ((IQvCharacteristic)sourceMember.getCharacteristic());
                    IQvCharacteristic targetCharacteristic = ((IQvCharacteristic)targetMember.getCharacteristic());
                    // Reference comparison, so the two members must share the very same
                    // characteristic object.
                    if (sourceCharacteristic == targetCharacteristic)
                    {
                        // Checks only that a hierarchy is assigned, not that it is active. An
                        // assigned but inactive hierarchy still goes down the hierarchy branch.
                        if (sourceCharacteristic.isHierarchyAssigned())
                        {
                            IMdHierarchy sHierarchy = (IMdHierarchy)targetCharacteristic.getHierarchy();
                            if (sHierarchy.isTransient())
                            {
                                // Pastes inside transient hierarchies are decided entirely by
                                // CrPasteInAdhocHierarchies, and its result is returned instead of
                                // positions.
                                return CrPasteInAdhocHierarchies.PasteAllowed(iPasteInfo.SourceContext, iPasteInfo.TargetContext.FirstView.ModelObject);
                            }
                            // In other hierarchies the source may only move among its siblings.
                            // The helper fills positions in place.
                            PasteAllowedCharacteristicMemberInStructureHierarchy(sourceMember, targetMember, positions);
                        }
                        else if (sourceMember != targetMember)
                        {
                            // Without a hierarchy, a member pasted onto itself gets no positions.
                            PasteAllowedCharacteristicMember(iPasteInfo, positions);
                        }
                    }
                }
            }
            return positions;
        }

        /// <summary>
        /// Allows Before and After only when source and target share the same parent node in the
        /// target's hierarchy, so a move keeps the member among its siblings. Identical members or
        /// different parents leave positions unchanged.
        /// </summary>
        internal void PasteAllowedCharacteristicMemberInStructureHierarchy(ICharacteristicMember sourceMember, ICharacteristicMember targetMember,
                                       CoPastePositions positions)
        {
            if (sourceMember == targetMember)
            {
                return;
            }

            ICharacteristic targetCharacteristic = targetMember.getCharacteristic();

            IHierarchy targetHierarchy = targetCharacteristic.getHierarchy();

            // Null when the characteristic does not support access modes. In that case no mode is
            // switched and nothing is restored.
            IMemberAccessMode fOldMemberAccessMode = targetCharacteristic.supportsMemberAccessModes() ? targetCharacteristic.getMemberAccessMode() : null;
            // Use the master data access mode to look up the parents
            if (fOldMemberAccessMode != null && (targetCharacteristic.getMemberAccessModes().get("MODE_MASTER_DATA") != null))
            {
                // Parents are looked up in master-data mode when that mode exists. The current
                // mode was saved above so it can be put back.
                targetCharacteristic.setMemberAccessMode((IMemberAccessMode)targetCharacteristic.getMemberAccessModes().get("MODE_MASTER_DATA"));
            }

            // Both parents are read while the temporary mode is active, before the restore below.
            INode sNode = targetHierarchy.getParent(sourceMember);
            INode tNode = targetHierarchy.getParent(targetMember);

            if (fOldMemberAccessMode != null)
            {
                // The mode is restored before the parents are compared, so the characteristic
                // keeps its previous access mode on both outcomes.
                targetCharacteristic.setMemberAccessMode(fOldMemberAccessMode);
            }
            // Restore the previous member access mode

            if (sNode != tNode)
            {
                // Reference comparison of the parent nodes: members under different parents cannot
                // be reordered against each other.
                return;
            }

            // Sibling moves allow only Before and After, with After as the default.
            positions.AllowedPositions.Add(CoePastePosition.Before);
            positions.AllowedPositions.Add(CoePastePosition.After);
            positions.DefaultPosition = CoePastePosition.After;
        }

        /// <summary>
        /// Fills positions for a paste without a hierarchy. It starts with Before and After,
        /// default After, and narrows them for structures that contain key figures on the free
        /// axis. The structure is read from this instance's own member.
        /// </summary>
        internal void PasteAllowedCharacteristicMember(CoPasteInfo iPasteInfo, CoPastePositions lPositions)
        {
            lPositions.AllowedPositions.Add(CoePastePosition.Before);
            lPositions.AllowedPositions.Add(CoePastePosition.After);
            lPositions.DefaultPosition = CoePastePosition.After;

            ICharacteristic target = CharacteristicMember.getCharacteristic();

            //can't paste 2 or more key figures in free characteristic for structure
            if (target is IQvStructure)
            {
                IQvStructure targetStructure = (IQvStructure)target;
                if (targetStructure.containsKeyfigures() && (targetStructure.getAxis().getAxisName()).Equals(Axis.FREE))
                {
                    // A single source on such a structure may only replace the target, so
                    // OnElement becomes the only position and the default. With two or more
                    // sources the list is cleared and nothing can be pasted.
                    if (iPasteInfo.SourceContext.Views.Count == 1)
                    {
                        lPositions.AllowedPositions.Remove(CoePastePosition.Before);
                        lPositions.AllowedPositions.Remove(CoePastePosition.After);
                        lPositions.AllowedPositions.Add(CoePastePosition.OnElement);
                        lPositions.DefaultPosition = CoePastePosition.OnElement;
                    }
                    else
                    {
                        lPositions.AllowedPositions.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Paste characteristic member. The paste will be performed in the BICS objects directly.
        /// </summary>
        /// <param name="iPasteInfo">Paste info</param>
        /// <param name="iPastePosition">position where paste will be performed.</param>
        /// <param name="iUndoBuffer">undo buffer. The old state of the BICS objects will be stored
        /// in this undo buffer and can be restored with the undo command</param>
        /// <returns>Returns true if the paste was successful.</returns>
        public override bool Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition, ref string iUndoBuffer)
        {
            // PasteAllowed is recomputed so that a position it does not offer is refused before
            // any state is captured or changed.
            if (!(PasteAllowed(iPasteInfo).AllowedPositions.Contains(iPastePosition)))
            {
                return false;
            }
            // The query-view state is captured before the paste modifies it, so Undo can bring
            // back the pre-paste state.
            FillUndoBuffer(ref iUndoBuffer);

            return Paste(iPasteInfo, iPastePosition);
        }

        /// <summary>
        /// Paste characteristic member. The paste will be performed in the BICS objects directly.
        /// </summary>
        /// <param name="iPasteInfo">Paste info</param>
        /// <param name="iPastePosition">position where paste will be performed.</param>
        /// <returns>Returns true if the paste was successful.</returns>
        public bool Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition)
        {
            // Moves each selected source member relative to the target. A result member flips the
            // axis result alignment. Any other member is added to the selection if needed, and
            // then its place in the predefined order is changed. If both members are in that order
            // they are reinserted in place; otherwise the order is rebuilt from the displayed or
            // selected sequence. Returns true if at least one source was handled.
            bool fResult = false;
            // Local copy of the position, because an OnElement paste switches it to After for the
            // sources that follow.
            CoePastePosition lPastePosition = iPastePosition;

            if (iPasteInfo != null && iPasteInfo.SourceContext != null &&
                iPasteInfo.SourceContext.Views != null && iPasteInfo.TargetContext != null &&
                iPasteInfo.TargetContext.FirstView != null)
            {
                ICoModel target = iPasteInfo.TargetContext.FirstView.ModelObject;

                CrQvCharacteristicMember mTarget = CrTypes.Instance.TryGetCrQvCharacteristicMember(target);
                // A target that is not a query-view member leaves fResult false and changes
                // nothing.
                if (mTarget != null && mTarget.CharacteristicMember is IQvCharacteristicMember)
                {
                    IQvCharacteristic iQVChar = (IQvCharacteristic)mTarget.CharacteristicMember.getCharacteristic();

                    // Set only when an OnElement paste newly adds the source to the selection. The
                    // replaced target is then removed after all sources are processed.
                    CrQvCharacteristicMember removeMem = null;
                    // Sources are handled in selection order. After and OnElement make the
                    // just-pasted source the new target, so later sources chain behind it.
                    // Example: A and B pasted After T give T, A, B. Before keeps T as the target,
                    // so A and B pasted Before T give A, B, T.
                    foreach (ICoSelectable item in iPasteInfo.SourceContext.Views)
                    {
                        CrQvCharacteristicMember source = null;
                        ICharacteristicMember iBICSSourceMember = null;
                        IQvCharacteristic iBICSSourceCharacteristic = null;
                        source = (CrQvCharacteristicMember)CrTypes.Instance.TryGetCrQvCharacteristicMember(item.ModelObject);
                        if (source != null)
                        {
                            iBICSSourceMember = source.CharacteristicMember;
                            if (iBICSSourceMember != null)
                            {
                                iBICSSourceCharacteristic = (IQvCharacteristic)iBICSSourceMember.getCharacteristic();
                                // Sources from any other characteristic are skipped without
                                // changing fResult.
                                if (iBICSSourceCharacteristic.Equals(iQVChar))
                                {
                                    // Pasting a result member ignores the position and toggles
                                    // where results appear. BOTTOM becomes TOP, and any other
                                    // alignment becomes BOTTOM.
                                    if ((iBICSSourceMember.getType()).Equals(MemberType.RESULT))
                                    {
                                        Alignment alignment = iBICSSourceCharacteristic.getAxis().getResultAlignment();
                                        if (alignment == Alignment.BOTTOM)
                                        {
                                            alignment = Alignment.TOP;
                                        }
                                        else
                                        {
                                            alignment = Alignment.BOTTOM;
                                        }

                                        ICommandParameterList parameters = iBICSSourceCharacteristic.getQueryView().getCommandFactory().axisCommands().setResultAlignment(iBICSSourceCharacteristic.getAxis(), alignment);
                                        // The alignment command is built by the source
                                        // characteristic's query view but processed on the
                                        // target's query view. The two sides have the same
                                        // characteristic here.
                                        mTarget.CrCharacteristic.CrQvAxis.CrQueryView.DataProvider.CrQueryView.QueryView.processCommand(parameters);
                                        fResult = true;
                                    }
                                    else
                                    {
                                        // A source that is already selected is not added again and
                                        // never marks the target for removal.
                                        if (!iQVChar.getSelectionState().containsMember(iBICSSourceMember))
                                        {
                                            iQVChar.getSelectionState().addMember(iBICSSourceMember);
                                            if (lPastePosition == CoePastePosition.OnElement)
                                            {
                                                removeMem = mTarget;
                                            }
                                        }

                                        ISorting sorting = null;

                                        //SDK-18943 - Paste in presentation hierarchy
                                        if (iQVChar.isHierarchyAssigned() && iQVChar.getHierarchy().isActive())
                                        {
                                            // In an active hierarchy the order lives in the
                                            // hierarchy's sorting, otherwise in the
                                            // characteristic's own sorting.
                                            sorting = iQVChar.getHierarchy().getResultSetSorting();
                                        }
                                        else
                                        {
                                            sorting = iQVChar.getResultSetSorting();
                                        }

                                        IModifiableList predefinedMembersOrder = sorting.getPredefinedMembersOrder();

                                        // list and predefinedMembersOrder are the same object seen
                                        // through two interfaces. Every add or remove below
                                        // therefore shows up in list's indexOf and contains.
                                        List list = (List)predefinedMembersOrder;
                                        // Both indices are taken before any removal and are -1 for
                                        // members that are not in the order. They decide between
                                        // reinsertion in place and a full rebuild.
                                        int sourceIndex = list.indexOf(iBICSSourceMember);

                                        int targetIndex = list.indexOf(mTarget.CharacteristicMember);

                                        // The source is taken out first so that it can be
                                        // reinserted at its new position without appearing twice.
                                        if (list.contains(iBICSSourceMember))
                                        {
                                            predefinedMembersOrder.remove(iBICSSourceMember);
                                        }

                                        // For OnElement the target is also taken out, because the
                                        // two members swap places.
                                        if (lPastePosition == CoePastePosition.OnElement && list.contains(mTarget.CharacteristicMember))
                                        {
                                            predefinedMembersOrder.remove(mTarget.CharacteristicMember);
                                        }
                                        // Target index after the removals. Example: order X, S, T
                                        // has targetIndex 2. Removing S leaves X, T, so
                                        // refreshedTargetIndex is 1, and After inserts S at 2,
                                        // giving X, T, S.
                                        int refreshedTargetIndex = list.indexOf(mTarget.CharacteristicMember);

                                        // Before and After need only the target to be in the
                                        // order, while OnElement needs both members there.
                                        // Anything else falls through to the rebuild branch.
                                        if ((lPastePosition == CoePastePosition.Before || lPastePosition == CoePastePosition.After) && targetIndex >= 0 ||
                                            lPastePosition == CoePastePosition.OnElement && targetIndex >= 0 && sourceIndex >= 0)
                                        {
                                            switch (lPastePosition)
                                            {
                                                case CoePastePosition.After:
                                                    {
                                                        if (!list.contains(iBICSSourceMember))
                                                        {
                                                            // Inserting one past the target's current index puts
                                                            // the source directly after it.
                                                            predefinedMembersOrder.add(refreshedTargetIndex + 1, iBICSSourceMember);
                                                        }
                                                        // The pasted source becomes the anchor, so the next
                                                        // source lands after it.
                                                        mTarget = source;
                                                        fResult = true;
                                                        break;
                                                    }
                                                case CoePastePosition.Before:
                                                    {
                                                        if (!list.contains(iBICSSourceMember))
                                                        {
                                                            // refreshedTargetIndex is -1 only if the target left
                                                            // the order, which happens when source and target
                                                            // are the same member. Clamping to 0 then puts the
                                                            // source at the front.
                                                            if (refreshedTargetIndex < 0)
                                                            {
                                                                refreshedTargetIndex = 0;
                                                            }
                                                            predefinedMembersOrder.add(refreshedTargetIndex, iBICSSourceMember);
                                                        }
                                                        fResult = true;
                                                        break;
                                                    }
                                                // Swaps the two members using their original
                                                // indices. Example: S, X, T becomes X after both
                                                // removals, then T inserted at 0 gives T, X, and S
                                                // inserted at 2 gives T, X, S. When both indices are
                                                // equal nothing is reinserted.
                                                case CoePastePosition.OnElement:
                                                    {
                                                        //Normalize
                                                        if (sourceIndex < targetIndex)
                                                        {
                                                            if (!list.contains(mTarget.CharacteristicMember))
                                                            {
                                                                predefinedMembersOrder.add(sourceIndex, mTarget.CharacteristicMember);
                                                            }

                                                            if (!list.contains(iBICSSourceMember))
                                                            {
                                                                predefinedMembersOrder.add(targetIndex, iBICSSourceMember);
                                                            }
                                                        }

                                                        // Mirror case. Example: T, X, S becomes X, then S
                                                        // inserted at 0 gives S, X, and T inserted at 2
                                                        // gives S, X, T.
                                                        if (sourceIndex > targetIndex)
                                                        {
                                                            if (!list.contains(iBICSSourceMember))
                                                            {
                                                                predefinedMembersOrder.add(targetIndex, iBICSSourceMember);
                                                            }


                                                            if (!list.contains(mTarget.CharacteristicMember))
                                                            {
                                                                predefinedMembersOrder.add(sourceIndex, mTarget.CharacteristicMember);
                                                            }
                                                        }
                                                        mTarget = source;
                                                        // Once the swap is done, any remaining sources are
                                                        // placed After the one just pasted.
                                                        lPastePosition = CoePastePosition.After;
                                                        fResult = true;
                                                        break;
                                                    }
                                            }
                                        }
                                        else
                                        {
                                            // Rebuilds the whole predefined order because it does
                                            // not hold the members needed for an in-place move.
                                            // The sequence to rebuild from comes from the target's
                                            // result-set tuple element when there is one,
                                            // otherwise from the old order extended by the
                                            // selected members.
                                            Iterator notPastedRemainingIterator = null;
                                            ICharacteristicMember member = null;
                                            IRsAxisTupleElement axisTupleElement = null;

                                            axisTupleElement = CrTypes.Instance.TryGetRsAxisTupleElement(target);
                                            if (axisTupleElement != null)
                                            {
                                                Iterator parentTupleElement = null;
                                                // A top-level tuple element takes its peers from the
                                                // preceding element, or from the axis roots when it
                                                // has index 0. A nested element takes its parent's
                                                // children.
                                                if (axisTupleElement.getParent() == null)
                                                {
                                                    if (axisTupleElement.getIndex() > 0)
                                                    {
                                                        parentTupleElement = axisTupleElement.getPreviousObjectElement().getNextObjectRootsExt();
                                                    }
                                                    else
                                                    {
                                                        parentTupleElement = axisTupleElement.getFirstTuple().getAxis().getRootsIterator();
                                                    }
                                                }
                                                else
                                                {
                                                    parentTupleElement = axisTupleElement.getParent().getChildrenExt();
                                                }
                                                // MemberIterator turns the tuple elements into their
                                                // characteristic members, so the switch below sees
                                                // members only.
                                                notPastedRemainingIterator = new MemberIterator(parentTupleElement);
                                            }
                                            else
                                            {
                                                // The old order is copied before clear() below
                                                // empties it. Selected members not yet in the order
                                                // are appended once each, after the existing ones.
                                                ArrayList oldPredefinedMembers = new ArrayList();

                                                var orderIterator = list.iterator();
                                                while (orderIterator.hasNext())
                                                {
                                                    oldPredefinedMembers.add(orderIterator.next());
                                                }

                                                orderIterator = iQVChar.getMembers((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)iQVChar.getSelectionState()).iterator();
                                                while (orderIterator.hasNext())
                                                {
                                                    var selectedMember = orderIterator.next();
                                                    if (!oldPredefinedMembers.contains(selectedMember))
                                                    {
                                                        oldPredefinedMembers.add(selectedMember);
                                                    }
                                                }

                                                notPastedRemainingIterator = new MemberIterator(oldPredefinedMembers);
                                            }

                                            // From here on, list.contains reflects only what the
                                            // rebuild has added so far, which keeps each member
                                            // from being added twice.
                                            predefinedMembersOrder.clear();

                                            switch (lPastePosition)
                                            {
                                                // Members are copied up to and including the target,
                                                // skipping the source. The source is then appended,
                                                // and the target is moved behind it. Example:
                                                // sequence X, T, Y with source S gives X, T, then X,
                                                // T, S, then X, S, T. Members after the target are
                                                // not put back into the order.
                                                case CoePastePosition.Before:
                                                    {
                                                        while (notPastedRemainingIterator.hasNext())
                                                        {
                                                            member = (ICharacteristicMember)notPastedRemainingIterator.next();
                                                            if (member != iBICSSourceMember && !list.contains(member))
                                                            {
                                                                predefinedMembersOrder.add(member);
                                                            }
                                                            if (member == mTarget.CharacteristicMember)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                        if (!list.contains(iBICSSourceMember))
                                                        {
                                                            predefinedMembersOrder.add(iBICSSourceMember);
                                                        }

                                                        if (list.contains(mTarget.CharacteristicMember))
                                                        {
                                                            predefinedMembersOrder.remove(mTarget.CharacteristicMember);
                                                        }
                                                        predefinedMembersOrder.add(mTarget.CharacteristicMember);

                                                        fResult = true;
                                                        break;
                                                    }
                                                // Members are copied up to and including the target,
                                                // skipping the source. Then the target and the
                                                // source are moved to the end in that order.
                                                // Example: X, T, Y with source S gives X, T, S.
                                                case CoePastePosition.After:
                                                    {
                                                        while (notPastedRemainingIterator.hasNext())
                                                        {
                                                            member = (ICharacteristicMember)notPastedRemainingIterator.next();
                                                            if (member != iBICSSourceMember && !list.contains(member))
                                                            {
                                                                predefinedMembersOrder.add(member);
                                                            }

                                                            if (member == mTarget.CharacteristicMember)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                        if (list.contains(mTarget.CharacteristicMember))
                                                        {
                                                            predefinedMembersOrder.remove(mTarget.CharacteristicMember);
                                                        }
                                                        predefinedMembersOrder.add(mTarget.CharacteristicMember);
                                                        if (list.contains(iBICSSourceMember))
                                                        {
                                                            predefinedMembersOrder.remove(iBICSSourceMember);
                                                        }
                                                        predefinedMembersOrder.add(iBICSSourceMember);
                                                        mTarget = source;
                                                        fResult = true;
                                                        break;
                                                    }
                                                // Walks the sequence and swaps source and target.
                                                // Whichever comes first is held back and its slot
                                                // index remembered. The other members are copied.
                                                // When the second one appears, it is inserted at the
                                                // remembered slot, the first is appended, and the
                                                // walk stops. Example: A, S, B, T, C gives A, T, B,
                                                // S.
                                                case CoePastePosition.OnElement:
                                                    {
                                                        int mTargetIndex = -1;
                                                        ICharacteristicMember mFirstOne = null;
                                                        ICharacteristicMember mSecondOne = null;

                                                        while (notPastedRemainingIterator.hasNext())
                                                        {
                                                            member = (ICharacteristicMember)notPastedRemainingIterator.next();
                                                            if (member == mTarget.CharacteristicMember)
                                                            {
                                                                if (mTargetIndex == -1)
                                                                {
                                                                    mFirstOne = member;
                                                                    // list.size() is the slot the held-back member would
                                                                    // have taken at this point in the rebuild.
                                                                    mTargetIndex = list.size();
                                                                    continue;
                                                                }
                                                                else
                                                                {
                                                                    // This branch falls through to the source check
                                                                    // below, which does not match this member, and then
                                                                    // to the insertion step.
                                                                    mSecondOne = member;
                                                                }
                                                            }
                                                            if (member == iBICSSourceMember)
                                                            {
                                                                if (mTargetIndex == -1)
                                                                {
                                                                    mFirstOne = member;
                                                                    mTargetIndex = list.size();
                                                                    continue;
                                                                }
                                                                else
                                                                {
                                                                    mSecondOne = member;
                                                                }
                                                            }
                                                            if (mSecondOne != null)
                                                            {
                                                                if (!list.contains(mSecondOne))
                                                                {
                                                                    // The second member is inserted where the first one
                                                                    // stood.
                                                                    predefinedMembersOrder.add(mTargetIndex, mSecondOne);
                                                                }
                                                                if (list.contains(mFirstOne))
                                                                {
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    // The first member goes to the end, after everything
                                                                    // copied so far. Members after the second one are
                                                                    // not copied.
                                                                    predefinedMembersOrder.add(mFirstOne);
                                                                    break;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (!list.contains(member))
                                                                {
                                                                    predefinedMembersOrder.add(member);
                                                                }
                                                            }
                                                        }
                                                        mTarget = source;
                                                        // Any later sources chain After this one.
                                                        lPastePosition = CoePastePosition.After;
                                                        fResult = true;
                                                        break;
                                                    }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (removeMem != null)
                    {
                        // The replaced target is removed only after every source has been handled,
                        // so the loop always compares against the original target member.
                        removeMem.RemoveCharacteristicMember();
                    }
                }
            }

            return fResult;
        }

        /// <summary>
        /// Class to iterate over all members
        /// </summary>
        private class MemberIterator : Iterator
        {
            #region Private members
            /// <summary>
            /// Set only by the iterator constructor. When it is non-null, hasNext and next work
            /// from tuple elements instead of the list.
            /// </summary>
            private Iterator pPeerTupleElements;
            private List pMembersList;
            /// <summary>
            /// Position in pMembersList for list mode. The list constructor leaves it at its
            /// default of 0.
            /// </summary>
            private int pCursor;
            #endregion
            #region Constructor
            /// <summary>
            /// Constructor using element iterator.
            /// </summary>
            /// <param name="iPeerTupleElements">iterator over parent nodes elements</param>
            public MemberIterator(Iterator iPeerTupleElements)
            {
                this.pPeerTupleElements = iPeerTupleElements;
                this.pCursor = 0;
            }

            /// <summary>Constructor using members list.</summary>
            /// <param name="iMembersList">List of members.</param>
            public MemberIterator(List iMembersList)
            {
                this.pMembersList = iMembersList;

            }
            #endregion

            #region Override methods
            /// <summary>Returns <c>true</c> if iterator contains more elements.</summary>
            /// <returns>Returns <c>true</c> if iterator contains more elements.</returns>
            public bool hasNext()
            {
                if (this.pPeerTupleElements != null)
                {
                    // Tuple mode simply forwards to the wrapped iterator.
                    return this.pPeerTupleElements.hasNext();
                }
                else
                {
                    return (this.pCursor < this.pMembersList.size());
                }
            }
            /// <summary>Returns next member or tupleelements member.</summary>
            /// <returns>The next element in the iteration.</returns>
            public Object next()
            {
                if (this.pPeerTupleElements != null)
                {
                    // Each tuple element is returned as its characteristic member, so callers in
                    // Paste see members in both modes.
                    return ((IRsAxisTupleElement)this.pPeerTupleElements.next()).getCharacteristicMember();
                }
                else
                {
                    Object oResult = null;
                    // In list mode, reading past the end returns null instead of throwing.
                    if (hasNext())
                    {
                        oResult = this.pMembersList.get(this.pCursor);
                        this.pCursor = this.pCursor + 1;
                    }
                    return oResult;
                }
            }

            /// <summary>Removes a member in iterator.</summary>
            /// <exception cref="NotSupportedException">Unsupported Operation</exception>
            public void remove()
            {
                // Paste only reads through this iterator, and removal is rejected.
                throw new NotSupportedException();
            }
            #endregion
        }

        /// <summary>
        /// Leaves the buffer unchanged when the wrapped member is not a query-view member. Paste
        /// then continues with whatever buffer the caller supplied.
        /// </summary>
        private void FillUndoBuffer(ref string iUndoBuffer)
        {
            if (CharacteristicMember is IQvCharacteristicMember)
            {
                iUndoBuffer = CrUndoQueryViewStateChange.CaptureState((IQvCharacteristicMember)this.CharacteristicMember, true);
            }
        }

        /// <summary>
        /// Undos the paste.
        /// </summary>
        /// <param name="iUndoBuffer">Undo buffer</param>
        /// <param name="iRedoBuffer">Redo buffer</param>
        /// <returns>Returns true if undo was successful</returns>
        public override bool Undo(string iUndoBuffer, ref string iRedoBuffer)
        {
            // Captures the current query-view state into the redo buffer before applying the
            // decompressed undo XML, so that Redo can return to the pasted state. Returns false
            // and leaves both buffers alone when there is no query-view member, characteristic or
            // query view.
            bool fResult = false;
            IQueryView queryView = null;
            IQvCharacteristicMember qvMember = null;
            if (CharacteristicMember is IQvCharacteristicMember)
            {
                qvMember = (IQvCharacteristicMember)CharacteristicMember;
                if (qvMember.getCharacteristic() != null)
                {
                    queryView = qvMember.getCharacteristic().getQueryView();

                    if (queryView != null)
                    {
                        iRedoBuffer = CrUndoQueryViewStateChange.CaptureState(queryView, true);
                        queryView.setStateByXml(CoCompressorUtil.Decompress(iUndoBuffer));
                        fResult = true;
                    }
                }
            }

            return fResult;
        }

        /// <summary>
        /// Redoes the paste.
        /// </summary>
        /// <param name="iUndoBuffer">Undo buffer</param>
        /// <param name="iRedoBuffer">Redo buffer</param>
        /// <returns>Returns true if redo was successful</returns>
        public override bool Redo(ref string iUndoBuffer, string iRedoBuffer)
        {
            // Mirror of Undo: the current state goes into the undo buffer, then the decompressed
            // redo XML is applied. Repeated undo and redo keep swapping the two states.
            bool fResult = false;
            IQueryView queryView = null;
            IQvCharacteristicMember qvMember = null;
            if (CharacteristicMember is IQvCharacteristicMember)
            {
                qvMember = (IQvCharacteristicMember)CharacteristicMember;
                if (qvMember.getCharacteristic() != null)
                {
                    queryView = qvMember.getCharacteristic().getQueryView();

                    if (queryView != null)
                    {
                        iUndoBuffer = CrUndoQueryViewStateChange.CaptureState(queryView, true);
                        queryView.setStateByXml(CoCompressorUtil.Decompress(iRedoBuffer));
                        fResult = true;
                    }
                }
            }

            return fResult;
        }

        #region Model Factory Methods
        /// <summary>Creates or gets CrQvAttributeMember.Returns an instance of CrQvAttributeMember with the specified BICS CrQvCharacteristic.</summary>
        /// <param name="iBicsAttrMember">A BICS Query View Attribute Member</param>
        /// <returns>An instance of type CrQvAttributeMember.</returns>
        public CrQvAttributeMember GetAttributeMember(IQvAttributeMember iBicsAttrMember)
        {
            // The BICS factory builds or returns the adapter for the attribute member, with this
            // member passed alongside. A factory result of another type makes the cast throw
            // InvalidCastException.
            return (CrQvAttributeMember)CrSession.Instance.BicsFactory.createModelAdapter(iBicsAttrMember, this);
        }
        #endregion

        /// <summary>
        /// Removes the wrapped BICS object from its characteristic.
        /// </summary>
        /// <returns>Returns true if removing was successful.</returns>
        public bool RemoveCharacteristicMember()
        {
            // Takes this member out of its characteristic's selection. A single-member selection
            // is reset by clearing every component. Otherwise the selection is rebuilt from its
            // resolved members minus this one. Returns false when selection states are not
            // supported or the member list comes back null. The cast below requires a query-view
            // member.
            bool bResult = false;
            IQvCharacteristic iQVChar = null;
            IQvCharacteristicMember iQVCharMember = null;

            iQVCharMember = (IQvCharacteristicMember)CharacteristicMember;
            iQVChar = iQVCharMember.getCharacteristic();

            if (iQVChar.supportsSelectionState())
            {
                if (iQVChar.getSelectionState().isSingleMemberSelection())
                {
                    // Reset the member selection of the characteristic to initial value if currently just member is selected
                    iQVChar.getSelectionState().getComponents().clear();
                    bResult = true;
                }
                else
                {
                    // Remove only the member from the member selection

                    List fRMMembers = null;
                    Iterator fRRMembersIterator = null;
                    ICharacteristicMember fCharMem = null;

                    // The selected members are resolved before the components are cleared, because
                    // clearing changes the selection that getMembers reads.
                    fRMMembers = iQVChar.getMembers((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)iQVChar.getSelectionState());
                    // When getMembers returned null, the components are still cleared here and the
                    // method returns false.
                    iQVChar.getSelectionState().getComponents().clear();

                    if (fRMMembers != null)
                    {
                        fRRMembersIterator = fRMMembers.iterator();
                        if (fRRMembersIterator != null)
                        {
                            while (fRRMembersIterator.hasNext())
                            {
                                fCharMem = (ICharacteristicMember)fRRMembersIterator.next();
                                // Null entries are skipped, and the match against this member uses
                                // Equals, not reference identity.
                                if (fCharMem != null && !iQVCharMember.Equals(fCharMem))
                                {
                                    // Each remaining member is re-added on its own, so the rebuilt
                                    // selection lists members individually.
                                    iQVChar.getSelectionState().addMember(fCharMem);
                                }
                            }
                        }
                        bResult = true;
                    }
                }
            }

            return bResult;
        }

        public override string ToString()
        {
            // Display text wins. When it is null or empty the technical name is used instead, and
            // an empty string comes back when there is no wrapped member.
            string fResult = "";
            if (CharacteristicMember != null)
            {
                fResult = CharacteristicMember.getText();
                if (string.IsNullOrEmpty(fResult))
                {
                    fResult = CharacteristicMember.getName();
                }
            }
            return fResult;
        }

        /// <summary>
        /// Leaves mMaCharacteristic null. RefKey needs it to be assigned through CrCharacteristic
        /// before it is read.
        /// </summary>
        public CrQvCharacteristicMember()
        {
        }
    }
}
